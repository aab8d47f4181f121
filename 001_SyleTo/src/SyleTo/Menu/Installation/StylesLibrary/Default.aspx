<%@ Page Language="c#" Inherits="SyleTo.Installation.StylesLibrary.ASPX_Redir_StylesLibrary" %>
