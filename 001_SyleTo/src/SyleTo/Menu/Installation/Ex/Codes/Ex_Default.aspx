<%@ Page Language="c#" AutoEventWireup="false" Inherits="Samples.Ex_Default" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<html>
<head><title>Default menu</title></head>
<body>
<form id="Form1" runat="server">
<!-- the menu; its structure and style are set in the code-behind -->
<cc1:DorroTia ID="m1" runat="server" />
</form>
</body>
</html>
