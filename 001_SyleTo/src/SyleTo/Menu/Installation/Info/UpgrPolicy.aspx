<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.ASPX_UpgrPolicy" %>
<html>
<head><title>DorroTia - Upgrade Policy</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
