<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_SysReq" %>
<h1>System Requirements</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>What the control needs to run: an ASP.NET web application with SyleToWebControls.dll in its bin folder, and a browser with JavaScript enabled for the menu's client script.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
