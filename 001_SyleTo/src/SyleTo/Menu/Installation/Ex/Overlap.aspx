<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_Overlap" %>
<html>
<head><title>Overlap</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
