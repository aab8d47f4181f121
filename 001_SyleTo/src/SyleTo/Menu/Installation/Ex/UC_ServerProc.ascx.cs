/*
 * Demonstrates menu clicks handled on the server. Load points the markup-declared menu m1 at its
 * structure and stylesheet, turns on AutoPostBack and subscribes ServerSideProcedure to
 * OnItemClick. It then adds a code-sample block with the same URLs. When a clicked item posts
 * back, ServerSideProcedure writes text chosen by the item ID into lblResult. A print link is
 * added when the host supplies a parameter, and any exception goes to Error.RaiseError.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.WebControls;

using SyleTo.Menu.Installation;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
    public class UC_ServerProc : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Print_Version_Link;
        protected Label lblResult;
        protected DorroTia m1;
        public PlaceHolder PH_ExampleCodes;

        private string _ApplicationPath = "";
        private string _PrintVersionLinkParameter = "";

        public string ApplicationPath
        {
            get { return _ApplicationPath; }
            set { _ApplicationPath = value; }
        }
        public string PrintVersionLinkParameter
        {
            get { return _PrintVersionLinkParameter; }
            set { _PrintVersionLinkParameter = value; }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (Main.ApplicationPath == "") Main.Init();
                ApplicationPath = Main.ApplicationPath;
                if (PrintVersionLinkParameter != "")
                {
                    UC_PrintVersionLink PL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    PL.ID = "PL";
                    PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_ServerProc.xml";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";
                // AutoPostBack is needed for an item click to reach the server and raise
                // OnItemClick.
                m1.AutoPostBack = true;
                // The handler is attached on every request, including postbacks. Postback events
                // are raised after the Load phase, so subscribing here is early enough; skip it on
                // postback and clicks would have no handler.
                m1.OnItemClick += new SyleTo.WebControls.MenuEventHandler(ServerSideProcedure);

                UC_CodeSamples CSH = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                CSH.ID = "EC";
                CSH.StructureFileURL = m1.StructureFileURL;
                CSH.CSSFileURL = m1.CSSFileURL;
                CSH.CodesFileName = "Ex_ServerProc";
                PH_ExampleCodes.Controls.Add(CSH);
            }
            catch (Exception ex)
            {
                SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Works in two steps on e.ItemID. The first switch picks the text: "2" gives the short
        /// date, "3" the short time, and any other ID keeps "Main text.". The second switch wraps
        /// that text in a coloured font tag for "5", "6" or "7". An ID matches only one case in
        /// total, so a colour is applied only to "Main text.": "6" gives "&lt;font
        /// color=Blue&gt;Main text.&lt;/font&gt;", while "2" gives uncoloured date text.
        /// </summary>
        private void ServerSideProcedure(object sender, SyleTo.WebControls.MenuEventArgs e)
        {
            string ret = "Main text.";
            switch (e.ItemID)
            {
                case "2":
                    // The date and time use the server's clock and current culture, so the format
                    // follows the server, not the browser.
                    ret = "The current date is: " + DateTime.Now.ToShortDateString();
                    break;
                case "3":
                    ret = "The current time is: " + DateTime.Now.ToShortTimeString();
                    break;
                default:
                    break;
            }
            // This switch runs after the first one, and the wrapping is applied to whatever text
            // that switch chose.
            switch (e.ItemID)
            {
                case "5":
                    ret = "<font color=Red>" + ret + "</font>";
                    break;
                case "6":
                    ret = "<font color=Blue>" + ret + "</font>";
                    break;
                case "7":
                    ret = "<font color=Green>" + ret + "</font>";
                    break;
                default:
                    break;
            }
            // The text holds raw HTML, so the font tags render as markup in the label.
            lblResult.Text = ret;
        }
    }
}
