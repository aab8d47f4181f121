<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_StylesLibrary" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Styles Library</h2>
<p>Choose a style from the menu on the left to see its versions on a horizontal and a vertical menu.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
