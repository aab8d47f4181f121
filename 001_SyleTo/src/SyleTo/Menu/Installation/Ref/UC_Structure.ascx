<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_Structure" %>
<h1>Structure File</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The menu structure file (StructureFileURL) is XML: a root element <b>menu</b> holds <b>item</b> elements, nested for submenus, and <b>separator</b> elements. The attributes that the control reads:</p>
<table border="1" cellpadding="3" cellspacing="0">
<tr><th>Attribute</th><th>Meaning</th></tr>
<tr><td>id</td><td>the item's id, passed on when it is clicked; given in order when left out</td></tr>
<tr><td>title</td><td>the item's text</td></tr>
<tr><td>href</td><td>the address the item opens</td></tr>
<tr><td>target</td><td>the window or frame for href</td></tr>
<tr><td>tooltip</td><td>the item's tooltip; [b] stands for &lt;b&gt;, [[ and ]] for [ and ]</td></tr>
<tr><td>image, imageOver</td><td>the item's images, normal and hovered</td></tr>
<tr><td>iconWidth, iconHeight, imageWidth, imageHeight</td><td>sizes in pixels, taken over by the deeper levels where they are not given; imageWidth and imageHeight also on separators</td></tr>
<tr><td>css_submenu_ParentSubTab, css_submenu_ParentSubTd, css_submenu_SubTab</td><td>CSS classes for the frame of the item's submenu</td></tr>
</table>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
