<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Transitions" %>
<%@ Register TagPrefix="cc1" Namespace="SyleTo.WebControls" Assembly="SyleToWebControls" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Transitions</h2>
<p>The submenus open with a transition effect. Choose an effect from the list.</p>
<script type="text/javascript">
function T(name)
{
	var q = location.search.replace(/[?&]T=[^&]*/, '').replace(/^&/, '?');
	location.search = q + (q == '' ? '?' : '&') + 'T=' + name;
}
</script>
<cc1:DorroTia ID="m1" runat="server" />
<br>
<table cellspacing="1" cellpadding="2"><asp:Label ID="lblLinks" runat="server" /></table>
<br>
<asp:PlaceHolder ID="PH_ExampleCodes" runat="server" />
