using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace SyleTo.Menu.Installation.Ex
{
    public partial class UC_Transparency : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stays empty until Page_Load copies Main.ApplicationPath in.
        /// </summary>
        private string _ApplicationPath = "";
        /// <summary>
        /// Set by the hosting page before Load; empty skips the print link.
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

                // Load Code Samples
                Common.UC_CodeSamples m_UC_CodeSamples;

                // Identification of the correct path of the subprogram
                if (Main.ApplicationPath == "") Main.Init();
                // Must come before the menu and sample URLs below, which are all built from it.
                ApplicationPath = Main.ApplicationPath;

                // Load Web Control: Print Version Link
                if (PrintVersionLinkParameter != "")
                {
                    m_UC_PrintVersionLink = (Common.UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    m_UC_PrintVersionLink.ID = "PL";
                    // Application path plus section path, URL-encoded as one query-string value.
                    m_UC_PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(m_UC_PrintVersionLink);
                }

                // Setting of properties of main menu
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Transparency.CSS";

                // Load Web Control: Code Samples
                m_UC_CodeSamples = (Common.UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                // Fixed ID keeps the sample control's client IDs the same on every request.
                m_UC_CodeSamples.ID = "EC";
                // Menu URLs are set first and then copied, so the samples show the same files the
                // live menu uses.
                m_UC_CodeSamples.StructureFileURL = m1.StructureFileURL;
                m_UC_CodeSamples.CSSFileURL = m1.CSSFileURL;
                // Shares the default code sample name, but the stylesheet passed is the
                // transparency one.
                m_UC_CodeSamples.CodesFileName = "Ex_Default";
                PH_ExampleCodes.Controls.Add(m_UC_CodeSamples);
            }
            catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Hooks Page_Load to Load; needed during Init.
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
