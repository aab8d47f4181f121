<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_SubArrow" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Submenu Arrow</h2>
<p>The items with a submenu show an arrow image, and another one while the submenu is open.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
