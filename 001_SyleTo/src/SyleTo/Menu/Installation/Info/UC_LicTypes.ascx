<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_LicTypes" %>
<h1>License Types</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The kinds of license under which the control can be used, and what each of them covers.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
