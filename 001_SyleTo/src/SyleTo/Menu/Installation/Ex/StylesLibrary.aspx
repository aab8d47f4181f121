<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_StylesLibrary" %>
<html>
<head><title>Styles Library</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
