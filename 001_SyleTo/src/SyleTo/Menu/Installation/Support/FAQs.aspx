<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Support.ASPX_FAQs" %>
<html>
<head><title>DorroTia - Frequently Asked Questions</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
