<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Scroll" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Scroll</h2>
<p>A submenu taller than SubMenusHeight (150 pixels) scrolls.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
