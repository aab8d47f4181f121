<%@ Control Language="c#" Inherits="SyleTo.Menu.Installation.Ex.UC_Applications" %>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<h2>Applications</h2>
<p>The menu serves any ASP.NET web application: the main navigation of a site, the command bar of an
intranet application, a context menu beside a form. Each example of this section shows one of its
settings on a working menu, with its code samples.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
