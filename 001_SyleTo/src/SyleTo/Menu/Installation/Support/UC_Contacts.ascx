<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Support.UC_Contacts" %>
<h1>Contact Us</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>How to reach support with questions about the control, its licensing or this site.</p>
