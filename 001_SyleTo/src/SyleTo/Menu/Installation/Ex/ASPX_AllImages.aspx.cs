namespace SyleTo.Menu.Installation.Ex
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using SyleTo.Menu.Installation.Common;

	/// <summary>
	/// Page shell for the all-images example: frame "m" holds the example control "UC".
	/// </summary>
	public class ASPX_AllImages : System.Web.UI.Page
	{
		private string UC_PATH = "Ex/UC_AllImages.ascx";

		protected PlaceHolder PH_Main;

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if (Main.ApplicationPath == "") Main.Init();
				System.Web.UI.Control obj;

				// === MAIN PAGE ALWAYS FOR ALL PAGES ===================
				UC_Main UM = (UC_Main)LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
				UM.ID = "m";
				// === MAIN PART ==================================
				obj = LoadControl(Main.ApplicationPath + "/" + UC_PATH);
				obj.ID = "UC";
				// The example control receives its own path for the print-version link. Errors are
				// ignored inside the setter.
				UM.Refl_SetProperty(obj, "PrintVersionLinkParameter", UC_PATH);
				UM.PH_MainData.Controls.Add(obj);
				// === MAIN PAGE ==================================
				PH_Main.Controls.Add(UM);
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
