/*
 * Content control for a single-menu example. It points the markup-declared menu m1 at its own
 * structure file and the default stylesheet, then adds a UC_CodeSamples block that repeats m1's
 * URLs. When the host supplies a print parameter, it adds a print link that also targets
 * Ex/Print.aspx. Any exception goes to Error.RaiseError.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.WebControls;

using SyleTo.Menu.Installation;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
    public class UC_HTMLtags : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Print_Version_Link;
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
                    // Unlike most controls here, this one sets an explicit print page under the
                    // application's Ex folder, for example "/app/Ex/Print.aspx".
                    PL.PrintASPXPath = ApplicationPath + "/Ex/Print.aspx";
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                // The menu's URLs are set before CSH copies them just below, so the samples show
                // the same structure and stylesheet.
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_HTMLtags.xml";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";

                UC_CodeSamples CSH = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                CSH.ID = "EC";
                CSH.StructureFileURL = m1.StructureFileURL;
                // m1's images folder is not set in this code, so CSH receives whatever m1 already
                // holds.
                CSH.ImagesFolderURL = m1.ImagesFolderURL;
                CSH.CSSFileURL = m1.CSSFileURL;
                // The samples are read under the name "Ex_Default", not under a name of their own.
                CSH.CodesFileName = "Ex_Default";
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
    }
}
