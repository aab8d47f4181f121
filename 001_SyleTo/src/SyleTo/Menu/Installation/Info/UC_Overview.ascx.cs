/*
 * Code-behind for an information control. On load it makes sure Main has an application path, then
 * adds a print-version link when a parameter was given. On a production server only, it also loads
 * a UC_AdSense control into PH_AdSense with the ID "AS". Exceptions go to Error.RaiseError, which
 * throws a new exception carrying a text report.
 */
#region

using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyleTo.WebControls;

#endregion

namespace SyleTo.Menu.Installation.Info
{
	/// <summary>
	/// Summary description for UC_Overview.
	/// </summary>
	public class UC_Overview : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected System.Web.UI.WebControls.PlaceHolder PH_AdSense;
		
		public string ApplicationPath
		{
			get { return _ApplicationPath; }
			set { _ApplicationPath = value; }
		}
		string _ApplicationPath = "";
		
		public string PrintVersionLinkParameter
		{
			get { return _PrintVersionLinkParameter; }
			set { _PrintVersionLinkParameter = value; }
		}
		string _PrintVersionLinkParameter = "";
				
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{
	      
			// Put user code to initialize the page here
			if (Main.ApplicationPath == "") Main.Init();
			// Main.Init runs only while Main.ApplicationPath is still empty. The path is then
			// copied into this control and used to build every user-control path loaded below.
			ApplicationPath = Main.ApplicationPath;
			
			if (PrintVersionLinkParameter != "")
			{
				SyleTo.Menu.Installation.Common.UC_PrintVersionLink PrintVersionLink = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				PrintVersionLink.ID = "PL";
				// The parameter is joined to the application path and URL-encoded, so each "/"
				// becomes "%2f" in the value handed to the link.
				PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				PH_Print_Version_Link.Controls.Add(PrintVersionLink);
			}


			// When Main.IsProductionServer is false, PH_AdSense stays empty.
			if (Main.IsProductionServer)
			{
				SyleTo.Menu.Installation.Common.UC_AdSense AdSense = (SyleTo.Menu.Installation.Common.UC_AdSense) this.LoadControl(ApplicationPath + "/Common/UC_AdSense.ascx");
				AdSense.ID = "AS";
				PH_AdSense.Controls.Add(AdSense);
			}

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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		#endregion

	}
}
