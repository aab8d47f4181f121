<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_ExpandDirection" %>
<html>
<head><title>Expand Direction</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
