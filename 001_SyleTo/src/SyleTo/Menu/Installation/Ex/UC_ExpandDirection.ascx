<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_ExpandDirection" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Expand Direction</h2>
<p>The horizontal menu opens its submenus upwards; the vertical menu opens them from right to left.</p>
<div style="margin-top:100px;">
<cc1:DorroTia ID="m1" runat="server" />
</div>
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
<br>
<div style="margin-left:200px;">
<cc1:DorroTia ID="m2" runat="server" />
</div>
<br>
<asp:PlaceHolder ID="PH_ExampleCodes2" runat="server" />
