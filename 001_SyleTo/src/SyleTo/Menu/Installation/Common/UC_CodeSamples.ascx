<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Common.UC_CodeSamples" %>
<script type="text/javascript">
function OpenCode<%= CID %>(kind){
	var pf={aspx:'<%= Link_ASPX %>',cs:'<%= Link_CS %>',vb:'<%= Link_VB %>',xml:'<%= Link_XML %>',css:'<%= Link_CSS %>',img:'<%= Link_IMG %>'}[kind];
	window.open('<%= ApplicationPath %>/Viewer.aspx?PF='+pf,'_blank','width=800,height=600,resizable=yes,scrollbars=yes');
}
</script>
<div><asp:Label ID="lblTitle" runat="server" /> <asp:Label ID="lblLink_ASPX" runat="server" /> <asp:Label ID="lblLink_CS" runat="server" /> <asp:Label ID="lblLink_VB" runat="server" /> <asp:Label ID="lblLink_XML" runat="server" /> <asp:Label ID="lblLink_CSS" runat="server" /> <asp:Label ID="lblLink_IMG" runat="server" /></div>
