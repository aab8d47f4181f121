<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_Deploy" %>
<h1>Deployment</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>What a web application needs to run the menu: SyleToWebControls.dll in its bin folder, the Register directive on the page, the control inside a form that runs at the server, and the structure, CSS and image files that its properties point to. The license key file (LicenseFileName) goes into the bin folder as well.</p>
<pre>&lt;%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %&gt;</pre>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
