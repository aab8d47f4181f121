<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Transparency" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Transparency</h2>
<p>The menu and its submenus are half transparent, so the page shows through them.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
