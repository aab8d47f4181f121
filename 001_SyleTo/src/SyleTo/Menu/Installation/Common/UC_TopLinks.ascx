<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Common.UC_TopLinks" %>
<a href="<%= ApplicationPath %>/Default.aspx">Home</a>
<a href="<%= ApplicationPath %>/Info/Overview.aspx">Overview</a>
<a href="<%= ApplicationPath %>/Ex/Absolute.aspx">Examples</a>
<a href="<%= ApplicationPath %>/Ex/StylesLibrary.aspx">Styles Library</a>
<a href="<%= ApplicationPath %>/Ref/Properties.aspx">Reference</a>
<a href="<%= ApplicationPath %>/Support/FAQs.aspx">Support</a>
