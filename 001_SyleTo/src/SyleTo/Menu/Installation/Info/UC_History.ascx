<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_History" %>
<h1>Version History</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The changes made to the DorroTia control from one version to the next.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
