<%@ Application Inherits="DorroTia_localhost.Global" %>
