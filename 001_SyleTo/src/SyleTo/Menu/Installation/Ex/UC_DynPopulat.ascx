<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_DynPopulat" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Dynamic Populating</h2>
<p>The structure of this menu is built in code as an XML document; no structure file is read.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
