/*
 * Content control that adds two optional parts at Load: a print-version link when the host passed
 * a print parameter, and the UC_AdSense control when Main reports a production server. Both parts
 * are loaded from the application's Common folder. Any exception goes to Error.RaiseError.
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

namespace SyleTo.Menu.Installation.Info
{
    public class UC_LicTypes : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Print_Version_Link;
        protected PlaceHolder PH_AdSense;

        /// <summary>
        /// ApplicationPath is overwritten from Main.ApplicationPath at every Load, so an outside
        /// value set before Load does not last.
        /// </summary>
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
                // With an empty parameter no link is built. Otherwise the link gets the
                // URL-encoded ApplicationPath + "/" + parameter, for example
                // "%2fapp%2fInfo%2fUC_LicTypes.ascx".
                if (PrintVersionLinkParameter != "")
                {
                    UC_PrintVersionLink PL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    PL.ID = "PL";
                    PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                // Outside production the UC_AdSense control is never loaded, and PH_AdSense stays
                // empty.
                if (Main.IsProductionServer)
                {
                    UC_AdSense AS = (UC_AdSense)this.LoadControl(ApplicationPath + "/Common/UC_AdSense.ascx");
                    AS.ID = "AS";
                    PH_AdSense.Controls.Add(AS);
                }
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
