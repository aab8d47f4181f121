<%@ Control Language="c#" %>
<%-- Stand-in for the hosting web site's account box when signed out (production layout only). --%>
<span class="account">Not signed in</span>
