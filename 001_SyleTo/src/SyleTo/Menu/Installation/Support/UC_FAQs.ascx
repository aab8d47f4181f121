<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Support.UC_FAQs" %>
<h1>Frequently Asked Questions</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>Answers to questions often asked about the control.</p>
<dl>
<dt>Why does the menu show a trial-version note?</dt>
<dd>The bin folder holds no valid license key file; see <a href="<%=ApplicationPath%>/Info/LicKey.aspx">License Key</a>.</dd>
<dt>Why does the menu not appear?</dt>
<dd>The control has to stand inside a form that runs at the server, and its structure file must be found; see <a href="<%=ApplicationPath%>/Ref/Deploy.aspx">Deployment</a>.</dd>
</dl>
