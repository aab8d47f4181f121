<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.ASPX_Immediate" %>
<html>
<head><title>DorroTia - Immediate Use</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
