using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.Menu.Installation.Common;
using SyleTo.Menu.Installation.Info;

namespace SyleTo.Menu.Installation
{
    /// <summary>
    /// Home page: the layout with the overview content and no print link.
    /// </summary>
    public class ASPX_Default : System.Web.UI.Page
    {
        public UC_Main _UC_Main;
        protected PlaceHolder PH_Main;

        private void Page_Load(object sender, System.EventArgs e)
        {
            // The paths are relative to this page, so they work only while it stays at the
            // application root.
            _UC_Main = (UC_Main)LoadControl("./Common/UC_Main.ascx");
            _UC_Main.ID = "m";
            // The content is nested before the layout is added to the page.
            UC_Overview UC = (UC_Overview)LoadControl("./Info/UC_Overview.ascx");
            UC.ID = "O";
            _UC_Main.PH_MainData.Controls.Add(UC);
            PH_Main.Controls.Add(_UC_Main);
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
