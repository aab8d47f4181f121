<%@ Page Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.ASPX_CSSStyle" %>
<html>
<head><title>DorroTia - CSS Style</title></head>
<body>
<form id="Form1" runat="server">
<asp:PlaceHolder ID="PH_Main" runat="server" />
</form>
</body>
</html>
