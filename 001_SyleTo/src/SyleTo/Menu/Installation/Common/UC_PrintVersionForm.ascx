<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Common.UC_PrintVersionForm" %>
<%= SubmitJS %>
<asp:PlaceHolder ID="ph_UC_ForPrinting" runat="server" />
