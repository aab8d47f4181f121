<%@ Control Language="c#" AutoEventWireup="false" Inherits="SyleTo.Menu.Installation.Info.UC_Contents" %>
<h1>Contents</h1>
<asp:PlaceHolder ID="PH_Print_Version_Link" runat="server" />
<p>What this site holds, section by section:</p>
<ul>
<li>Information: overview, features, version history, immediate use, trial limitations, license types, license key, terms and upgrade policy.</li>
<li>Examples: the menu features one at a time, each with its code.</li>
<li>Styles Library: ready-made menu styles to view and take over.</li>
<li>Reference: properties, structure file, CSS style, customization, deployment, system requirements and source code.</li>
<li>Support: frequently asked questions and contacts.</li>
</ul>
