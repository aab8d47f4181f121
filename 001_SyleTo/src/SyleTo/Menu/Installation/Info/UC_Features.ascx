<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Features" %>
<h1>Features</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>What the control does, with the properties that set it:</p>
<ul>
<li>Horizontal or vertical menus (Orientation); submenus that expand to the left or right and upwards or downwards (ExpandDirection, ExpandDirectionV).</li>
<li>Static or absolute position (Position, Left, Top, zIndex) and a set overlap of submenus over their items (OverlapH, OverlapV).</li>
<li>Menu items from an XML structure file or an XmlDocument (StructureFileURL, StructureXMLDocument), with separators, tooltips, icons and images.</li>
<li>The look from a CSS file with a prefix for its classes (CSSFileURL, CSSClassesPrefix), and a separate look for the hovered item (ItemOverCustomization).</li>
<li>Submenu arrows, shadows, transition effects and scrolling submenus (ArrowFileName, ShadowColor, ShadowDepth, TransitionEffect, SubMenusHeight).</li>
<li>Submenus that open and close on mouse over or on a click (SubMenusOpen, SubMenusClose).</li>
<li>Client-side and server-side handling of a click (ClientSideProcedureName, OnItemClick, AutoPostBack, ServerSideProcedureName).</li>
<li>Links for search engines (SEOEnabled) and use on SSL secured sites (SSLSecured).</li>
</ul>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
