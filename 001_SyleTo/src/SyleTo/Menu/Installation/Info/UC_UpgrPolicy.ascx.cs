/*
 * Code-behind for an information control. On load it makes sure Main's application path is set.
 * Only when PrintVersionLinkParameter is non-empty does it load UC_PrintVersionLink under the ID
 * "PL" into PH_Print_Version_Link. Exceptions go to Error.RaiseError, which throws them again as a
 * new exception with a text report.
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
	public class UC_UpgrPolicy : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		
		public string ApplicationPath
		{
			get { return _ApplicationPath; }
			set { _ApplicationPath = value; }
		}
		private string _ApplicationPath = "";
		
		public string PrintVersionLinkParameter
		{
			get { return _PrintVersionLinkParameter; }
			set { _PrintVersionLinkParameter = value; }
		}
		private string _PrintVersionLinkParameter = "";
		
		
		
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{
	      
			// Put user code to initialize the page here
			if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

			// The parameter is read during Load, so a value assigned after this handler has run
			// adds no link.
			if (PrintVersionLinkParameter != "")
			{
				SyleTo.Menu.Installation.Common.UC_PrintVersionLink PrintVersionLink = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				PrintVersionLink.ID = "PL";
				PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				PH_Print_Version_Link.Controls.Add(PrintVersionLink);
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
			// InitializeComponent runs before base.OnInit so that Page_Load is attached to Load
			// before the control's load stage.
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
