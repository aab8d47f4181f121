<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_HTMLtags" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>HTML Tags</h2>
<p>The titles of the items hold HTML tags, which show as formatting.</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
