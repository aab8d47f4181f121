<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.ASPX_Default" %>
<!DOCTYPE html>
<html>
<head><title>DorroTia drop-down menu: installation site</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
