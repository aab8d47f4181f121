using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using SyleTo.WebControls.Common;

namespace SyleTo.WebControls
{
    /// <summary>
    /// The side menu of the installation site. It draws the items of its structure file as links
    /// that call the page's Nav(ComponentID, ItemID); an item with child items is a group that
    /// opens and closes them in place through the control's client script (Nav.js).
    /// </summary>
    [DefaultProperty("StructureFileURL"), ToolboxData("<{0}:SyleToNav runat=server></{0}:SyleToNav>")]
    public class SyleToNav : WebControl
    {
        private const string _JSFile = "Nav.js";
        private const string _SkinCSSFileName = "SideMenu.css";

        public enum ClientScriptSourceValues
        {
            GeneratedByComponent,
            File
        }

        private ClientScriptSourceValues _ClientScriptSource = ClientScriptSourceValues.GeneratedByComponent;
        private string _StructureFileURL = "";
        private string _SkinFolderURL = "";

        /// <summary>
        /// GeneratedByComponent writes Nav.js into the page; with File the page links Scripts/Nav.js itself.
        /// </summary>
        public ClientScriptSourceValues ClientScriptSource
        {
            get { return _ClientScriptSource; }
            set { _ClientScriptSource = value; }
        }

        /// <summary>
        /// The structure file, a URL relative to the requested page.
        /// </summary>
        public string StructureFileURL
        {
            get { return _StructureFileURL; }
            set { _StructureFileURL = value; }
        }

        /// <summary>
        /// The skin folder (ending in "/"), relative to the requested page; it holds SideMenu.css.
        /// </summary>
        public string SkinFolderURL
        {
            get { return _SkinFolderURL; }
            set { _SkinFolderURL = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // One stylesheet link and one copy of the script serve all the side menus of a page.
            Page.RegisterClientScriptBlock("SyleToNavCSS", "\r\n<link rel=\"stylesheet\" type=\"text/css\" href=\"" + SkinFolderURL + _SkinCSSFileName + "\">\r\n");
            if (ClientScriptSource != ClientScriptSourceValues.File)
            {
                Resource script = new Resource();
                script.DefaultNamespace = "SyleTo.WebControls";
                script.ResourceName = _JSFile;
                Page.RegisterClientScriptBlock("SyleToNavJS", "\r\n<script type=\"text/javascript\">\r\n" + script.GetTxtResource() + "\r\n</script>\r\n");
            }
        }

        protected override void Render(HtmlTextWriter output)
        {
            // Without a structure file (the frame sets it while it loads) the menu draws nothing.
            if (StructureFileURL == "") return;
            XmlDocument doc = new XmlDocument();
            doc.Load(HttpContext.Current.Request.MapPath(StructureFileURL));
            StringBuilder sb = new StringBuilder();
            sb.Append("\r\n<div id=\"" + ClientID + "\" class=\"nvMenu\">\r\n");
            DrawItems(doc.DocumentElement, sb);
            sb.Append("</div>\r\n");
            output.Write(sb.ToString());
        }

        /// <summary>
        /// Draws the item and separator elements under parent; an item with child items becomes a
        /// group whose items start closed.
        /// </summary>
        private void DrawItems(XmlNode parent, StringBuilder sb)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.Name == "separator")
                {
                    sb.Append("<div class=\"nvSeparator\"></div>\r\n");
                }
                else if (node.Name == "item")
                {
                    string title = HttpUtility.HtmlEncode(node.Attributes["title"].Value);
                    if (node.SelectSingleNode("item") != null)
                    {
                        sb.Append("<div class=\"nvGroup\"><a class=\"nvItem\" href=\"#\" onclick=\"return SyleToNav_Toggle(this)\">" + title + "</a>\r\n<div class=\"nvSub\">\r\n");
                        DrawItems(node, sb);
                        sb.Append("</div></div>\r\n");
                    }
                    else
                    {
                        sb.Append("<a class=\"nvItem\" href=\"javascript:Nav('" + ClientID + "','" + node.Attributes["id"].Value + "')\">" + title + "</a>\r\n");
                    }
                }
            }
        }
    }
}
