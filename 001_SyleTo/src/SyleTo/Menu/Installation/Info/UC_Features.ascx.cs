using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace SyleTo.Menu.Installation.Info
{
    public partial class UC_Features : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stays empty until Page_Load copies Main.ApplicationPath in; any value set from outside
        /// is overwritten there.
        /// </summary>
        private string _ApplicationPath = "";
        /// <summary>
        /// Relative path of the hosting section, set by the page before Load; empty means no print
        /// link is added.
        /// </summary>
        private string _PrintVersionLinkParameter = "";

        public string ApplicationPath
        {
            get
            {
                return _ApplicationPath;
            }
            set
            {
                _ApplicationPath = value;
            }
        }

        public string PrintVersionLinkParameter
        {
            get
            {
                return _PrintVersionLinkParameter;
            }
            set
            {
                _PrintVersionLinkParameter = value;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Load SyleTo Print Version Link
                Common.UC_PrintVersionLink m_UC_PrintVersionLink;

                // Load SyleTo AdSense
                Common.UC_AdSense m_UC_AdSense;

                // Identification of the correct path of the subprogram
                if (Main.ApplicationPath == "") Main.Init();
                // Every control URL below is built from this, so it must be set before any
                // LoadControl call.
                ApplicationPath = Main.ApplicationPath;

                // Load Web Control: Print Version Link
                if (PrintVersionLinkParameter != "")
                {
                    m_UC_PrintVersionLink = (Common.UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    m_UC_PrintVersionLink.ID = "PL";
                    // Combined and URL-encoded so the path can travel as one query-string value;
                    // e.g. "/app" and "Info/UC_Features.ascx" give
                    // "%2fapp%2fInfo%2fUC_Features.ascx".
                    m_UC_PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(m_UC_PrintVersionLink);
                }

                // Load Web Control: SyleTo AdSense
                if (Main.IsProductionServer)
                {
                    m_UC_AdSense = (Common.UC_AdSense)LoadControl(ApplicationPath + "/Common/UC_AdSense.ascx");
                    m_UC_AdSense.ID = "AS";
                    PH_AdSense.Controls.Add(m_UC_AdSense);
                }
            }
            catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent wires Page_Load to Load, so it has to run during Init, before Load
        /// fires.
        /// </summary>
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
    }
}
