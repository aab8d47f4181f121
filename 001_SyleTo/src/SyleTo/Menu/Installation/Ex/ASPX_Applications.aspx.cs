using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SyleTo.Menu.Installation.Ex
{
    public partial class ASPX_Applications : System.Web.UI.Page
    {
        /// <summary>
        /// Relative to the application root; used both to load the section and as its print-link
        /// parameter.
        /// </summary>
        private string UC_PATH = "Ex/UC_Applications.ascx";

        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Identification of the correct path of the subprogram
                if (Main.ApplicationPath == "") Main.Init();

                // Load Web User Control: Master
                Common.UC_Main m_UC_Master = (Common.UC_Main)LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
                m_UC_Master.ID = "m";

                // Load Web User Control: UC
                System.Web.UI.Control m_UC;
                m_UC = LoadControl(Main.ApplicationPath + "/" + UC_PATH);
                // Fixed IDs "m" and "UC" give stable client IDs.
                m_UC.ID = "UC";
                // Reflection because m_UC is a plain Control; it has to be set before the Add so
                // the section reads it in its Load.
                m_UC_Master.Refl_SetProperty(m_UC, "PrintVersionLinkParameter", UC_PATH);
                m_UC_Master.PH_MainData.Controls.Add(m_UC);

                // Addition Web User Control: Master to Placeholder: PH_Main
                PH_Main.Controls.Add(m_UC_Master);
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
