/*
 * Content control for this example, loaded into the shared frame by its host page. On Load it
 * takes the application path from Main. It adds a print-version link only when the host has passed
 * a print parameter. On a production server it also adds the UC_AdSense control to PH_AdSense. Any
 * exception goes to Error.RaiseError.
 */
using System;
using Reflection = System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.WebControls;

using SyleTo.Menu.Installation;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
    public class UC_Applications : System.Web.UI.UserControl
    {
        protected PlaceHolder PH_Print_Version_Link;
        protected PlaceHolder PH_AdSense;

        /// <summary>
        /// ApplicationPath is overwritten from Main.ApplicationPath at every Load, so a value set
        /// from outside before Load does not last.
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
                // Left at its empty default unless the host sets it, as the host pages do through
                // Refl_SetProperty; with no parameter, PH_Print_Version_Link stays empty.
                if (PrintVersionLinkParameter != "")
                {
                    UC_PrintVersionLink PL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
                    PL.ID = "PL";
                    // The full path is URL-encoded, slashes included. With an application path of
                    // "/app" and "Ex/UC_Applications.ascx", the control receives
                    // "%2fapp%2fEx%2fUC_Applications.ascx".
                    PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
                    PH_Print_Version_Link.Controls.Add(PL);
                }
                // The UC_AdSense control is added only when Main reports a production server, so
                // PH_AdSense renders nothing elsewhere.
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
