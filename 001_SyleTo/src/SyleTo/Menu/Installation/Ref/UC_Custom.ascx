<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Ref.UC_Custom" %>
<h1>Customization</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>How to change the look and behavior of the menu: the classes of its CSS file, the attributes of each item in the structure file (images, icon and image sizes, tooltips, css_submenu_* classes for a submenu), ItemOverCustomization for the hovered item, and the layout and behavior properties of the control.</p>
<asp:PlaceHolder ID="PH_AdSense" runat="server" />
