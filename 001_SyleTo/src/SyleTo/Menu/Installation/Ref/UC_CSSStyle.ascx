<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_CSSStyle" %>
<h1>CSS Style</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The menu takes its look from a CSS file (CSSFileURL; CSSSource tells where the style comes from). The file defines the classes below, each rule starting its own line with "."; the control puts the CSSClassesPrefix after that dot and in the markup. "~" inside the file becomes the application path, e.g. url(~/Images/BgImage/Item.gif).</p>
<table border="1" cellpadding="3" cellspacing="0">
<tr><th>Class</th><th>Used for</th></tr>
<tr><td>dmMenu</td><td>the top-level menu table</td></tr>
<tr><td>dmItem</td><td>a top-level item</td></tr>
<tr><td>dmItemOver</td><td>a top-level item, hovered or open</td></tr>
<tr><td>dmSubMenu</td><td>a submenu box</td></tr>
<tr><td>dmSubItem</td><td>a submenu item</td></tr>
<tr><td>dmSubItemOver</td><td>a submenu item, hovered or open</td></tr>
<tr><td>dmSeparator</td><td>a separator</td></tr>
<tr><td>dmIcon, dmText, dmArrow</td><td>the icon, text and arrow cells inside an item</td></tr>
<tr><td>dmIconOver, dmTextOver, dmArrowOver</td><td>the same cells of the hovered item, with ItemOverCustomization</td></tr>
<tr><td>dmTrial</td><td>the trial-version note</td></tr>
</table>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
