<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_PreciseCustom" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Precise Customization</h2>
<asp:PlaceHolder ID="PH_mnu" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
