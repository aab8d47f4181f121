<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_StylesLibrary" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Icons</h2>
<p>The items show icons from the images folder beside their titles.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
