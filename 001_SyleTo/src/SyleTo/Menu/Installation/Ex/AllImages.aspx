<%@ Page Language="c#" Inherits="SyleTo.Menu.Installation.Ex.ASPX_AllImages" %>
<html>
<head><title>All Images</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
