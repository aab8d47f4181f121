/*
 * Builds this page at request time. It loads the shared UC_Main frame as "m" and the control at
 * UC_PATH as "UC", and gives the content that path for its print link. The content is nested in
 * the frame's PH_MainData, and the frame goes into PH_Main. Any exception goes to
 * Error.RaiseError.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Info
{
    public class ASPX_UpgrPolicy : System.Web.UI.Page
    {
        protected PlaceHolder PH_Main;
        /// <summary>
        /// Used both to load the control under Main.ApplicationPath and, unencoded, as the
        /// print-link parameter; the content encodes it later.
        /// </summary>
        private string UC_PATH = "Info/UC_UpgrPolicy.ascx";

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (Main.ApplicationPath == "") Main.Init();
                UC_Main UM = (UC_Main)LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
                UM.ID = "m";

                System.Web.UI.Control UC = LoadControl(Main.ApplicationPath + "/" + UC_PATH);
                UC.ID = "UC";
                // This must come before the frame is attached to PH_Main, because the content
                // reads the parameter in its Page_Load, which runs only after that attachment.
                UM.Refl_SetProperty(UC, "PrintVersionLinkParameter", UC_PATH);

                UM.PH_MainData.Controls.Add(UC);
                PH_Main.Controls.Add(UM);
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
