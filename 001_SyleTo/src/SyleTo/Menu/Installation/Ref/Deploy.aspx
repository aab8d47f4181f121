<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.ASPX_Deploy" %>
<html>
<head><title>DorroTia - Deployment</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
