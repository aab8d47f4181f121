<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Common.UC_PrintVersionLink" %>
<div class="printLink"><a href="<%= AddressToOpen %>" target="_blank">Print version</a></div>
