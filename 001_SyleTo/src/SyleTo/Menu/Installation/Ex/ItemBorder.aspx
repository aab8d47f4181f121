<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_ItemBorder" %>
<html>
<head><title>Item Border</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
