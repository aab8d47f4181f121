<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Tooltip" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Tooltip</h2>
<p>A tooltip with formatted text shows while an item is hovered.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
