<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_Icons" %>
<html>
<head><title>Icons</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
