/*
 * Sets up two menus on the markup-declared fields m1 and m2 and adds a code-sample block for each.
 * m1 uses its own structure, images, stylesheet and arrow files, expands upwards and opens
 * submenus on mouse over. m2 reuses the default structure with a vertical stylesheet and
 * right-to-left expansion. Each UC_CodeSamples control copies its menu's URLs, so the samples name
 * the same files the live menu uses. A print link is added first when the host supplies a
 * parameter, and any exception goes to Error.RaiseError.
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
    public class UC_ExpandDirection : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Print_Version_Link;
        /// <summary>
        /// m1 and m2 are never created in this code, so they must come from the control's markup.
        /// If either is missing, the first property assignment throws and the exception is passed
        /// to the catch block.
        /// </summary>
        protected DorroTia m1;
        protected DorroTia m2;
        public PlaceHolder PH_ExampleCodes;
        public PlaceHolder PH_ExampleCodes2;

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
                // An empty parameter means no print link is added. Otherwise the encoded form of
                // ApplicationPath + "/" + parameter is passed on, for example
                // "/app/Ex/UC_ExpandDirection.ascx" becomes
                // "%2fapp%2fEx%2fUC_ExpandDirection.ascx".
                if (PrintVersionLinkParameter != "")
                {
                    UC_PrintVersionLink PL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    PL.ID = "PL";
                    PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                // The first menu stays horizontal and opens its submenus upwards on mouse over, with
                // zero vertical overlap.
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_ExpandDirectionV.xml";
                // This is a folder URL ending in "/", and the two arrow file names that follow are
                // plain names with no path.
                m1.ImagesFolderURL = ApplicationPath + "/Images/ExpandDirection/";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_ExpandDirectionV.CSS";
                m1.ArrowFileName = "Arrow.gif";
                m1.ArrowOverFileName = "ArrowOver.gif";
                m1.ExpandDirectionV = DorroTia.ExpandDirectionVValues.Upwards;
                m1.SubMenusOpen = DorroTia.SubMenusOpenValues.OnMouseOver;
                m1.OverlapV = 0;

                // The second menu uses the default structure turned vertical, expanding to the
                // left.
                m2.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
                m2.CSSFileURL = ApplicationPath + "/Styles/Ex_DefaultV.CSS";
                m2.ExpandDirection = DorroTia.ExpandDirectionValues.RightToLeft;
                m2.Orientation = DorroTia.OrientationValues.Vertical;

                // The sample controls are built after the menus are configured, because they read
                // the menu URLs that were just set. Created before that, they would copy the
                // values from markup instead.
                UC_CodeSamples CSH = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                // The IDs "EC" and "ECV" differ, which lets both sample controls sit in the same
                // naming container.
                CSH.ID = "EC";
                CSH.StructureFileURL = m1.StructureFileURL;
                CSH.ImagesFolderURL = m1.ImagesFolderURL;
                CSH.CSSFileURL = m1.CSSFileURL;
                CSH.CodesFileName = "Ex_ExpandDirection";
                PH_ExampleCodes.Controls.Add(CSH);

                UC_CodeSamples CSV = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                CSV.ID = "ECV";
                // m2 is given no images folder in this code, so CSV is handed only the structure
                // and stylesheet URLs.
                CSV.StructureFileURL = m2.StructureFileURL;
                CSV.CSSFileURL = m2.CSSFileURL;
                CSV.CodesFileName = "Ex_ExpandDirectionV";
                PH_ExampleCodes2.Controls.Add(CSV);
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
