<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_Properties" %>
<h1>Properties</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>The properties and the event of the DorroTia control (SyleTo.WebControls.DorroTia), with their categories and descriptions.</p>
<table border="1" cellpadding="3" cellspacing="0">
<tr><th>Name</th><th>Category</th><th>Description</th></tr>
<tr><td>OnItemClick</td><td>Events</td><td>Fires on the server side when a Menu Item is clicked.</td></tr>
<tr><td>ArrowFileName</td><td>Appearance</td><td>Image filename for the Item SubMenu Arrow.<br />Example:<br />SubMenuArrow.gif</td></tr>
<tr><td>ArrowOverFileName</td><td>Appearance</td><td>Image filename for the Item SubMenu Arrow when the SubMenu is opened.<br />Example:<br />SubMenuArrowOver.gif</td></tr>
<tr><td>AutoPostBack</td><td>Behavior</td><td>Gets or sets whether the control posts back to the server when an Item is clicked.</td></tr>
<tr><td>BasePage</td><td></td><td>Reference to the base page.</td></tr>
<tr><td>ClientScriptSource</td><td>Data</td><td>The source of the menu client-side script code.</td></tr>
<tr><td>ClientSideProcedureName</td><td>Behavior</td><td>Client Side Procedure Name. Called when an Item is clicked.</td></tr>
<tr><td>CSSSource</td><td>Data</td><td>The location's type of the menu CSS style.</td></tr>
<tr><td>CSSClassesPrefix</td><td>Data</td><td>Prefix for CSS style classes.</td></tr>
<tr><td>CSSFileURL</td><td>Data</td><td>URL for the remote CSS style.<br />Examples:<br />~/Styles/CSSFile.CSS (absolute path)<br />./Styles/CSSFile.CSS (relative path)<br />http://localhost/DorroTia/Styles/CSSFile.CSS (full path)</td></tr>
<tr><td>ExpandDirection</td><td>Layout</td><td>The horizontal direction to which submenus expands.</td></tr>
<tr><td>ExpandDirectionV</td><td>Layout</td><td>The vertical direction to which submenus expands. It is applied to horizontal menu only.</td></tr>
<tr><td>ImagesFolderURL</td><td>Data</td><td>Folder for all component images (icons, arrows, etc.)<br />Examples:<br />~/Images/ (absolute path)<br />./Images/ (relative path)<br />http://localhost/DorroTia/Images/ (full path)</td></tr>
<tr><td>ItemOverCustomization</td><td>Appearance</td><td>Enables a deep customization for the hovered Item.</td></tr>
<tr><td>Left</td><td>Layout</td><td>Left coordinate in pixels if the Menu is positioned in absolute location.<br />Example:<br />100px</td></tr>
<tr><td>LicenseFileName</td><td>Data</td><td>The name of the file that includes component License Key.<br />Example:<br />Menu_Lic.xml</td></tr>
<tr><td>Orientation</td><td>Layout</td><td>Menu Orientation.</td></tr>
<tr><td>OutputFooter</td><td>Other</td><td>The footer for result output DHTML. Use the "Default" for standard comment.</td></tr>
<tr><td>OutputHeader</td><td>Other</td><td>The header for result output DHTML. Use the "Default" for standard comment.</td></tr>
<tr><td>OverlapH</td><td>Layout</td><td>The amount of horizontal overlap in pixels a SubMenu will have over its parent Menu Item.<br />Example:<br />0px</td></tr>
<tr><td>OverlapV</td><td>Layout</td><td>The amount of vertical overlap in pixels a SubMenu will have over its parent first level horizontal menu.<br />Example:<br />5px</td></tr>
<tr><td>Position</td><td>Layout</td><td>Menu Position.</td></tr>
<tr><td>SEOEnabled</td><td>Other</td><td>Indicates whether the menu renders an additional NOSCRIPT section with links let all search engines index the website properly.</td></tr>
<tr><td>ServerSideProcedureName</td><td>Behavior</td><td>Server side procedure name. Called when an Item is clicked before the menu is displayed.</td></tr>
<tr><td>ShadowColor</td><td>Appearance</td><td>SubMenu shadow color.</td></tr>
<tr><td>ShadowDepth</td><td>Appearance</td><td>SubMenu shadow depth in pixels (0-20).</td></tr>
<tr><td>SSLSecured</td><td>Other</td><td>Indicates whether the menu works on a SSL secured site.</td></tr>
<tr><td>StructureFileURL</td><td>Data</td><td>URL for the menu structure file.<br />Examples:<br />~/StructureFiles/Structure.XML (absolute path)<br />./StructureFiles/Structure.XML (relative path)<br />http://localhost/DorroTia/StructureFiles/Structure.XML (full path)</td></tr>
<tr><td>StructureXMLDocument</td><td></td><td>Structure XML Document.</td></tr>
<tr><td>SubMenusHeight</td><td>Layout</td><td>Specifies the maximum height for SubMenus (100-10000 pixels). A SubMenu automatically becomes scrollable if its height less than the real height of its content. The default value (10000) disables the scrolling feature.</td></tr>
<tr><td>SubMenusOpen</td><td>Behavior</td><td>Indicates whether the submenus are opened by mouse click or automatically.</td></tr>
<tr><td>SubMenusClose</td><td>Behavior</td><td>Indicates whether all of the submenus are closed by mouse click or automatically.</td></tr>
<tr><td>Top</td><td>Layout</td><td>Top coordinate in pixels if the Menu is positioned in absolute location.<br />Example:<br />100px</td></tr>
<tr><td>TransitionEffect</td><td>Behavior</td><td>A Transition Effect provides an animated effect to display the SubMenus.</td></tr>
<tr><td>WarningsEnabled</td><td>Other</td><td>Indicates whether the menu generates client-side JavaScript messages which allow developers control the menu status.</td></tr>
<tr><td>zIndex</td><td>Layout</td><td>z-index for the layers which are generated by the Menu component.<br />Example:<br />220</td></tr>
</table>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
