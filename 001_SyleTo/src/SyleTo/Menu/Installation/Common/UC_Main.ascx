<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Common.UC_Main" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<%= NavJS %><%= MenuJS %><%= SubmitJS %>
<style type="text/css">
body { margin: 0; font: 14px/1.45 Verdana, Arial, sans-serif; color: #222; background: #fff; }
.top { padding: 8px 16px; background: #2f4f6f; color: #fff; }
.top a { color: #fff; margin-right: 14px; }
.side { width: 220px; padding: 10px 12px; vertical-align: top; background: #eef2f6; }
.side h3 { margin: 12px 0 4px; font-size: 13px; text-transform: uppercase; color: #2f4f6f; }
.content { padding: 10px 20px; vertical-align: top; }
.common { margin-top: 24px; padding-top: 6px; border-top: 1px solid #ccc; font-size: 12px; color: #666; }
</style>
<div class="top"><asp:PlaceHolder ID="PH_TopMenu" runat="server" /> <asp:PlaceHolder ID="PH_LoggedInfo" runat="server" /></div>
<table cellspacing="0" cellpadding="0" width="100%">
<tr>
<td class="side">
<h3><%= MainMenuTitle %></h3>
<cc1:SyleToNav ID="nv1" runat="server" />
<h3>Examples</h3>
<cc1:SyleToNav ID="nv2" runat="server" />
<h3>Resources</h3>
<cc1:SyleToNav ID="nv3" runat="server" />
</td>
<td class="content">
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<asp:PlaceHolder ID="PH_MainData" runat="server" />
<asp:PlaceHolder ID="PH_Common" runat="server" />
</td>
</tr>
</table>
