<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.ASPX_Print" %>
<!DOCTYPE html>
<html>
<head><title>Print version</title></head>
<body style="font: 14px/1.45 Verdana, Arial, sans-serif;">
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
