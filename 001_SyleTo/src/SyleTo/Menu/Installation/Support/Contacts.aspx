<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Support.ASPX_Contacts" %>
<html>
<head><title>DorroTia - Contact Us</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
