<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.ASPX_Overview" %>
<html>
<head><title>DorroTia - Overview</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
