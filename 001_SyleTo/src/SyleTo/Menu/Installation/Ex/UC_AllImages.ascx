<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_AllImages" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>All Images</h2>
<p>Every item of this menu is an image, which is swapped for another image while the item is hovered.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
