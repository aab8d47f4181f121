<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Overlaying" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Overlaying</h2>
<p>The submenus open over the other elements of the page, even a list box.</p>
<cc1:DorroTia ID="m1" runat="server" />
<select size="6" style="width:200px;"><option>List box item 1</option><option>List box item 2</option><option>List box item 3</option><option>List box item 4</option><option>List box item 5</option></select>
