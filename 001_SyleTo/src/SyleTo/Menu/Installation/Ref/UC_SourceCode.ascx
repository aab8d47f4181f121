<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_SourceCode" %>
<h1>Source Code</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>What the control is made of: the DorroTia class in the namespace SyleTo.WebControls, and the resources embedded in SyleToWebControls.dll (XSL templates, XML, the default style StyleDefault.CSS and the client script).</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
