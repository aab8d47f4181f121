<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_ClientProc" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Client-Side Procedure</h2>
<p>A click on an item calls the page's JavaScript function ClientSideProcedure with the item's id.</p>
<script type="text/javascript">
function ClientSideProcedure(id)
{
	document.getElementById('ClientProcResult').innerHTML = 'Clicked item: ' + id;
}
</script>
<cc1:DorroTia ID="m1" runat="server" />
<p id="ClientProcResult">Click an item.</p>
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
