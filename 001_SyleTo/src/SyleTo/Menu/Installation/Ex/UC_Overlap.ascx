<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Overlap" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Overlap</h2>
<p>The submenus overlap their parent items by 10 pixels each way (OverlapH, OverlapV).</p>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
