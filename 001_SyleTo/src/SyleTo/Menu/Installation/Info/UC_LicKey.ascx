<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_LicKey" %>
<h1>License Key</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>Where the license key goes: the control reads it from the file that its LicenseFileName property names (Menu_Lic.xml unless set otherwise) in the bin folder of the web application. Without a valid key file the control runs in its trial mode.</p>
