/*
 * Builds a demo block with two menu controls, one horizontal and one vertical, each styled by its
 * own item-border stylesheet, and under them one code-sample control per menu. Page_Load first
 * settles the application path from Main, then adds a print-version link if one was asked for,
 * then configures m1 and m2. Only after that does it load the code-sample controls, which copy
 * their URLs from the menus, so the menus must be set up first.
 */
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
    public partial class UC_ItemBorder : System.Web.UI.UserControl
    {
        private string _ApplicationPath = "";
        /// <summary>
        /// Empty means no print-version link is added. The page code shown sets this by passing the
        /// property name as a string to Refl_SetProperty, so renaming it means changing those
        /// strings too.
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

        /// <summary>
        /// Any exception goes to Error.RaiseError along with this method's reflection info, and
        /// controls added before the failure stay in their placeholders.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Load SyleTo Print Version Link
                Common.UC_PrintVersionLink m_UC_PrintVersionLink;

                // Load Code Samples
                Common.UC_CodeSamples m_UC_CodeSamples_H, m_UC_CodeSamples_V;

                // Identification of the correct path of the subprogram
                if (Main.ApplicationPath == "") Main.Init();
                // Overwrites any value a caller set on ApplicationPath, so every URL below is
                // built from Main.ApplicationPath alone.
                ApplicationPath = Main.ApplicationPath;

                // Load Web Control: Print Version Link
                if (PrintVersionLinkParameter != "")
                {
                    m_UC_PrintVersionLink = (Common.UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    m_UC_PrintVersionLink.ID = "PL";
                    // The full path is URL-encoded so it travels as one parameter: for example,
                    // path /Menu with Ex/UC_ItemBorder.ascx becomes
                    // %2fMenu%2fEx%2fUC_ItemBorder.ascx.
                    m_UC_PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(m_UC_PrintVersionLink);
                }

                // Setting of properties of main menu
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_ItemBorder.CSS";
                m1.ItemOverCustomization = true;
                m2.StructureFileURL = ApplicationPath + "/Structures/Ex_Icons.xml";
                m2.ImagesFolderURL = ApplicationPath + "/Images/Icons/";
                m2.CSSFileURL = ApplicationPath + "/Styles/Ex_ItemBorderV.CSS";
                m2.ItemOverCustomization = true;
                // Only m2 is switched to vertical, and only m2 gets an images folder; m1 keeps the
                // control's default orientation.
                m2.Orientation = SyleTo.WebControls.DorroTia.OrientationValues.Vertical;

                // Load Web Control: Code Samples (Horizontal Menu)
                m_UC_CodeSamples_H = (Common.UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                m_UC_CodeSamples_H.ID = "CSH";
                m_UC_CodeSamples_H.Title = "Code Samples (Horizontal Menu):";
                m_UC_CodeSamples_H.StructureFileURL = m1.StructureFileURL;
                // m1 gets no ImagesFolderURL in this method, so this copies whatever m1 already
                // holds from its markup or defaults.
                m_UC_CodeSamples_H.ImagesFolderURL = m1.ImagesFolderURL;
                m_UC_CodeSamples_H.CSSFileURL = m1.CSSFileURL;
                m_UC_CodeSamples_H.CodesFileName = "Ex_ItemBorder";
                PH_ExampleCodes.Controls.Add(m_UC_CodeSamples_H);

                // break line
                PH_ExampleCodes.Controls.Add(new LiteralControl("<br>"));

                // Load Web Control: Code Samples (Vertical Menu)
                m_UC_CodeSamples_V = (Common.UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                // Both code-sample controls sit in the same placeholder, so their IDs CSH and CSV
                // must differ for ASP.NET to tell them apart.
                m_UC_CodeSamples_V.ID = "CSV";
                m_UC_CodeSamples_V.Title = "Code Samples (Vertical Menu):";
                m_UC_CodeSamples_V.StructureFileURL = m2.StructureFileURL;
                m_UC_CodeSamples_V.ImagesFolderURL = m2.ImagesFolderURL;
                m_UC_CodeSamples_V.CSSFileURL = m2.CSSFileURL;
                m_UC_CodeSamples_V.CodesFileName = "Ex_ItemBorderV";
                PH_ExampleCodes.Controls.Add(m_UC_CodeSamples_V);
            }
            catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent is the only code in this class that subscribes Page_Load to the
            // Load event, so removing the call leaves the control unconfigured.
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
