<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Common.UC_AdSense" %>
<%-- Stand-in for the ad service: a plain placeholder box where the ad slot stands. --%>
<div class="adslot" style="border:1px dashed #999;padding:4px;margin:6px 0;color:#666;">Ad slot (stand-in)</div>
