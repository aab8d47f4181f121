<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_ItemBorder" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Item Border</h2>
<p>The hovered item is marked with a border; with ItemOverCustomization its icon, text and arrow change too.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<cc1:DorroTia ID="m2" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
