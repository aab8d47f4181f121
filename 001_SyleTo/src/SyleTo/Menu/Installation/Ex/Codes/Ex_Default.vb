Imports System
Imports System.Web.UI
Imports SyleTo.WebControls

Namespace Samples
	Public Class Ex_Default
		Inherits Page

		Protected WithEvents m1 As DorroTia

		Private Sub Page_Load(ByVal sender As Object, ByVal e As EventArgs) Handles MyBase.Load
			' "" for a site at the server's root, else "/AppName"
			Dim ApplicationPath As String = Request.ApplicationPath
			If ApplicationPath = "/" Then ApplicationPath = ""

			' the menu's items and its look
			m1.StructureFileURL = ApplicationPath & "/Structures/Ex_Default.xml"
			m1.CSSFileURL = ApplicationPath & "/Styles/Ex_Default.CSS"
		End Sub
	End Class
End Namespace
