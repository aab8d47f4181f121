<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.ASPX_Viewer" %>
<html>
<head><title>Code Viewer</title></head>
<body>
<form id="Form1" runat="server">
<h3>Code Viewer</h3>
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
