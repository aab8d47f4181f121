<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Shadow" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Shadow</h2>
<p>The submenus cast a grey shadow, 4 pixels deep.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
