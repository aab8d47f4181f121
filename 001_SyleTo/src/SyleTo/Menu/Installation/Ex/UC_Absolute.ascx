<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Absolute" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Absolute Position</h2>
<p>The vertical menu is placed at an absolute position on the page: 100 pixels from the left and 10 from the top.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
