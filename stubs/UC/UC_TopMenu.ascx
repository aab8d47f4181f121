<%@ Control Language="c#" %>
<%-- Stand-in for the hosting web site's top menu (production layout only). --%>
<div class="topmenu"><a href="/">Home</a> | <a href="/Menu/Default.aspx">Menu</a></div>
