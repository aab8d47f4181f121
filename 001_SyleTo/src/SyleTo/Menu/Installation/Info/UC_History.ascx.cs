namespace SyleTo.Menu.Installation.Info
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SyleTo.Menu.Installation.Common;

	/// <summary>
	/// Info control that adds a print-version link when a host page passed a path, and an ad block
	/// on the production server.
	/// </summary>
	public class UC_History : System.Web.UI.UserControl
	{

		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected System.Web.UI.WebControls.PlaceHolder PH_AdSense;

		private string _ApplicationPath = "";
		private string _PrintVersionLinkParameter = "";

		public string ApplicationPath{ get{return _ApplicationPath;} set{_ApplicationPath=value;}}
		public string PrintVersionLinkParameter{ get{return _PrintVersionLinkParameter;} set{_PrintVersionLinkParameter=value;}}

		private void Page_Load(object sender, System.EventArgs e)
		{
		  // Any exception skips the remaining parts and is raised again as an error report.
		  try{
            // --- INITIALIZE APPLICATION PATH ---------------------
            if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

            // === PRINT-VERSION LINK =================================
			if (PrintVersionLinkParameter != "")
			{
				  UC_PrintVersionLink PL=(UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				  PL.ID = "PL";
				  // The whole path is encoded as one value, "/" becoming "%2f". For example,
				  // "/Menu" and "Info/UC_History.ascx" give "%2fMenu%2fInfo%2fUC_History.ascx".
				  PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				  PH_Print_Version_Link.Controls.Add(PL);
			}

			// === AD-SENSE SCRIPT ================================
			if (Main.IsProductionServer)
			{
				  // Ads are added only on the production server.
				  UC_AdSense AS=(UC_AdSense)LoadControl(ApplicationPath + "/Common/UC_AdSense.ascx");
				  AS.ID = "AS";
				  PH_AdSense.Controls.Add(AS);
			}

		  }catch(Exception ex){SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");}// end of Page_Load()
		}// end of Page_Load()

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
