using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SyleTo.Menu.Installation.Common
{
    /// <summary>
    /// Top links bar; exposes the application root for links written in its markup.
    /// </summary>
    public class UC_TopLinks : System.Web.UI.UserControl
    {
        private string _ApplicationPath = "";

        public string ApplicationPath
        {
            get { return _ApplicationPath; }
            set { _ApplicationPath = value; }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            // The root application reports "/", which is cleared so that "" + "/x" gives "/x"
            // rather than "//x".
            ApplicationPath = Request.ApplicationPath;
            if (ApplicationPath == "/") ApplicationPath = "";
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
