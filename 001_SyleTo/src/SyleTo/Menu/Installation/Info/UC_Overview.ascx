<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Overview" %>
<h1>Overview</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>DorroTia is a drop-down menu server control for ASP.NET: the class SyleTo.WebControls.DorroTia in SyleToWebControls.dll. It reads the menu items from an XML structure file, takes their look from a CSS file and renders a horizontal or vertical menu whose submenus open on mouse over or on a click. A click on an item can open a page, call a client-side procedure or post back to the server.</p>
<p>This site shows the control at work: the side menus lead to the information pages, the examples, the styles library, the reference and support.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
