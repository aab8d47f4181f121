<%@ Control Language="c#" %>
<%-- Stand-in for the hosting web site's account box when signed in (production layout only). --%>
<span class="account">Signed in</span>
