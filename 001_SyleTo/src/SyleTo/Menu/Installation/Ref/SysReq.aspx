<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.ASPX_SysReq" %>
<html>
<head><title>DorroTia - System Requirements</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
