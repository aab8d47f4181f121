<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_StylesLibraryViewer" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<h2><%= StyleName %><%= StyleIsNew %></h2>
<table>
<tr>
<td valign="top"><cc1:DorroTia ID="m1" runat="server" /></td>
<td valign="top" rowspan="2"><table><asp:Label ID="lblLinks" runat="server" /></table></td>
</tr>
<tr>
<td valign="top"><br><br><br><cc1:DorroTia ID="m2" runat="server" /></td>
</tr>
</table>
<asp:Label ID="lblItemOverCustomization" runat="server" />
<br><br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
