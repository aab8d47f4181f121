<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_UpgrPolicy" %>
<h1>Upgrade Policy</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>How a licensed copy of the control moves on to a newer version.</p>
