<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_BgImage" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Background Images</h2>
<p>The menus, their items and submenus take background images from their CSS files.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<cc1:DorroTia ID="m2" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
