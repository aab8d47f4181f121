/*
 * Shows Info/UC_Terms.ascx inside the common Common/UC_Main.ascx frame, built fresh on each Load.
 * Page_Load makes sure Main.ApplicationPath is set, loads both controls from it and hands UC_PATH
 * on through UC_M.Refl_SetProperty. It puts UC into UC_M's PH_MainData before UC_M goes into
 * PH_Main.
 */
using System ;
using System.Web ;
using System.Web.UI.WebControls ;
using System.Web.UI.HtmlControls ;


namespace SyleTo.Menu.Installation.Info
{
	public class ASPX_Terms : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		
		private string UC_PATH = "Info/UC_Terms.ascx";		


		private void Page_Load(object sender, System.EventArgs e)
		{

			try
			{
				if ( Main.ApplicationPath == "") Main.Init();
			
				SyleTo.Menu.Installation.Common.UC_Main UC_M = (SyleTo.Menu.Installation.Common.UC_Main ) this.LoadControl( Main.ApplicationPath + "/Common/UC_Main.ascx");
				UC_M.ID = "m";

				System.Web.UI.Control UC = this.LoadControl(Main.ApplicationPath + "/" + UC_PATH);
				UC.ID = "UC";

				UC_M.Refl_SetProperty(UC, "PrintVersionLinkParameter", UC_PATH);

				UC_M.PH_MainData.Controls.Add(UC);
				PH_Main.Controls.Add(UC_M);
			}
			catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }

		}


		override protected void OnInit(EventArgs e)
		{
			// Wiring Page_Load ahead of base.OnInit attaches it before Load can fire.
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
	}
}
