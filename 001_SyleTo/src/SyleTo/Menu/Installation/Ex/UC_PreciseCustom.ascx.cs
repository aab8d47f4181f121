/*
 * Builds two menus in code, one horizontal and one vertical, that share the same images folder and
 * arrow files. It writes the HTML read from PreciseCustom.html into PH_mnu and adds both menus
 * after it. A titled UC_CodeSamples block is then added for each menu, separated by a line break.
 * A print link targeting Ex/Print.aspx is added when the host supplies a parameter, and any
 * exception goes to Error.RaiseError.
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
    public class UC_PreciseCustom : System.Web.UI.UserControl
    {
        /// <summary>
        /// Receives, in order, the HTML read from file followed by m1 and m2.
        /// </summary>
        protected PlaceHolder PH_mnu;
        protected PlaceHolder PH_Print_Version_Link;
        protected DorroTia m1;
        protected DorroTia m2;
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
                // An empty parameter means no print link. Otherwise the encoded form of
                // ApplicationPath + "/" + parameter is passed on, and PrintASPXPath is pointed at
                // the application's Ex/Print.aspx.
                if (PrintVersionLinkParameter != "")
                {
                    UC_PrintVersionLink PL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    PL.ID = "PL";
                    PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PL.PrintASPXPath = ApplicationPath + "/Ex/Print.aspx";
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                // Built in code instead of declared, so BasePage and ID are set by hand and both
                // menus are added to PH_mnu after PreciseCustom.html below.
                m1 = new DorroTia();
                // The fields are replaced with new instances, so anything the markup held under m1
                // and m2 is not used here. Every setting the menus need, including BasePage and
                // ID, is given by hand.
                m1.BasePage = Page;
                // Setting the IDs "m1" and "m2" on every request keeps the menus' IDs the same
                // across postbacks.
                m1.ID = "m1";
                m1.StructureFileURL = ApplicationPath + "/Structures/Ex_PreciseCustom.xml";
                m1.ImagesFolderURL = ApplicationPath + "/Images/PreciseCustom/";
                m1.CSSFileURL = ApplicationPath + "/Styles/Ex_PreciseCustom.CSS";
                m1.ArrowFileName = "SubmenuArrow.gif";
                m1.ArrowOverFileName = "SubmenuArrowOver.gif";

                m2 = new DorroTia();
                m2.BasePage = Page;
                m2.ID = "m2";
                m2.StructureFileURL = ApplicationPath + "/Structures/Ex_PreciseCustomV.xml";
                m2.ImagesFolderURL = ApplicationPath + "/Images/PreciseCustom/";
                m2.CSSFileURL = ApplicationPath + "/Styles/Ex_PreciseCustomV.CSS";
                // Only m2 sets an orientation. m1 keeps DorroTia's default, which the sample title
                // below calls horizontal.
                m2.Orientation = DorroTia.OrientationValues.Vertical;
                m2.ArrowFileName = "SubmenuArrow.gif";
                m2.ArrowOverFileName = "SubmenuArrowOver.gif";

                string MenusHtml = "";
                // MapPath resolves "../Structures" relative to the current request's path, so the
                // file is found only when the request comes from a page one folder below the
                // Structures folder's parent. A missing file throws and the exception is passed to
                // the catch block.
                MenusHtml = Main.ReadFromTextFile(HttpContext.Current.Request.MapPath("../Structures/PreciseCustom.html"));
                // Adding the file's HTML before the menus makes it render ahead of them inside
                // PH_mnu.
                PH_mnu.Controls.Add(new LiteralControl(MenusHtml));
                PH_mnu.Controls.Add(m1);
                PH_mnu.Controls.Add(m2);

                UC_CodeSamples CSH = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                // The IDs "CSH" and "CSV" are distinct, which lets both sample controls sit in
                // PH_ExampleCodes.
                CSH.ID = "CSH";
                CSH.Title = "Code Samples (Horizontal Menu):";
                CSH.StructureFileURL = m1.StructureFileURL;
                CSH.ImagesFolderURL = m1.ImagesFolderURL;
                CSH.CSSFileURL = m1.CSSFileURL;
                CSH.CodesFileName = "Ex_PreciseCustom";
                PH_ExampleCodes.Controls.Add(CSH);

                // A line break goes between the two sample blocks so the horizontal samples render
                // above the vertical ones.
                PH_ExampleCodes.Controls.Add(new LiteralControl("<br>"));
                UC_CodeSamples CSV = (UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
                CSV.ID = "CSV";
                CSV.Title = "Code Samples (Vertical Menu):";
                CSV.StructureFileURL = m2.StructureFileURL;
                CSV.ImagesFolderURL = m2.ImagesFolderURL;
                CSV.CSSFileURL = m2.CSSFileURL;
                CSV.CodesFileName = "Ex_PreciseCustomV";
                PH_ExampleCodes.Controls.Add(CSV);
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
