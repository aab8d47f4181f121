<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_OpenClose" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Open and Close</h2>
<p>The submenus open on mouse over and stay open until a mouse click.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
