<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Common.UC_Common" %>
<div class="common">DorroTia drop-down menu for ASP.NET &middot; installation site</div>
