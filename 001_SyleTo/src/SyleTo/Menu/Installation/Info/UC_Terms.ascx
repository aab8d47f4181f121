<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Terms" %>
<h1>Terms of Use</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The terms under which the control and this site may be used.</p>
