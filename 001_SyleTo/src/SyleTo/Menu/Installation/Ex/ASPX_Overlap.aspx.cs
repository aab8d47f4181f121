#region

using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyleTo.WebControls;
using SyleTo.Menu.Installation.Common;

#endregion

namespace SyleTo.Menu.Installation.Ex
{
	/// <summary>
	/// Page for the Overlap example. It is built like the other example pages, and only UC_PATH
	/// differs.
	/// </summary>
	public class ASPX_Overlap : System.Web.UI.Page
	{
	  
		
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{

			if (Main.ApplicationPath == "") Main.Init();
			SyleTo.Menu.Installation.Common.UC_Main MB = (SyleTo.Menu.Installation.Common.UC_Main) this.LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
			MB.ID = "m";
			
			Control UC = this.LoadControl(Main.ApplicationPath + "/" + UC_PATH);
			UC.ID = "UC";
			// UC is typed only as Control, so the property is set by name. The example control
			// must expose a public PrintVersionLinkParameter.
			MB.Refl_SetProperty(UC,"PrintVersionLinkParameter",UC_PATH);
			MB.PH_MainData.Controls.Add(UC);
			
			PH_Main.Controls.Add(MB);
		}
		catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
		}

		/// <summary>
		/// This path is relative to the application root and also serves as the print-link
		/// parameter.
		/// </summary>
		private string UC_PATH = "Ex/UC_Overlap.ascx";
			
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		protected override void OnInit(System.EventArgs e)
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
