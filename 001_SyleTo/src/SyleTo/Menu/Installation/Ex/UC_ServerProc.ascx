<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_ServerProc" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Server-Side Procedure</h2>
<p>A click on an item posts the page back; the server-side procedure writes the date or the time, or colours the text.</p>
<cc1:DorroTia ID="m1" runat="server" />
<p><asp:Label ID="lblResult" runat="server">Main text.</asp:Label></p>
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
