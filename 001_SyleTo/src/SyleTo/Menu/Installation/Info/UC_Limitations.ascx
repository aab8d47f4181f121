<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Limitations" %>
<h1>Trial Version Limitations</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>How the trial mode differs from a licensed control. Without a valid license key file the control runs in its trial mode and shows a trial-version note with the menu (CSS class dmTrial).</p>
