using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace SyleTo.Menu.Installation.Info
{
    public partial class UC_Contents : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stays empty until Page_Load copies Main.ApplicationPath in.
        /// </summary>
        private string _ApplicationPath = "";
        /// <summary>
        /// Set by the hosting page before Load; empty means no print link is rendered.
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

                // Identification of the correct path of the subprogram
                if (Main.ApplicationPath == "") Main.Init();
                // All LoadControl paths below depend on this being set first.
                ApplicationPath = Main.ApplicationPath;

                // Load Web Control: Print Version Link
                if (PrintVersionLinkParameter != "")
                {
                    m_UC_PrintVersionLink = (Common.UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    m_UC_PrintVersionLink.ID = "PL";
                    // Application path plus section path, URL-encoded so it fits in one
                    // query-string value.
                    m_UC_PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(m_UC_PrintVersionLink);
                }
            }
            catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Hooks Page_Load to Load; it must run during Init or Page_Load never runs.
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
