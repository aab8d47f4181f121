<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Immediate" %>
<h1>Immediate Use</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>A menu on a page at once: register the control, place it inside a form that runs at the server and give it a structure file and a CSS file.</p>
<pre>&lt;%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %&gt;
&lt;cc1:DorroTia ID="m1" runat="server" StructureFileURL="~/Structures/Menu.xml" CSSFileURL="~/Styles/Menu.CSS" /&gt;</pre>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
