/*
 * Page that hosts the printable form. On load it makes sure Main holds the application path, then
 * loads UC_PrintVersionForm from the Common folder under that path and adds it to PH_Main with the
 * ID "PF". Any exception goes to Error.RaiseError, which throws a new exception carrying a text
 * report.
 */
#region

using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Web.SessionState;
using SyleTo.WebControls;
using SyleTo.Menu.Installation.Common;

#endregion

namespace SyleTo.Menu.Installation
{
	public class ASPX_Print : System.Web.UI.Page
	{
		
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{

			if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

			// The control path is built from ApplicationPath, so that property is assigned from
			// Main just above, before any control is loaded.
			SyleTo.Menu.Installation.Common.UC_PrintVersionForm UC = (SyleTo.Menu.Installation.Common.UC_PrintVersionForm ) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionForm.ascx");
			UC.ID = "PF";
			PH_Main.Controls.Add(UC);
			
		}
		catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
		}
		
		public string ApplicationPath
		{
			get { return _ApplicationPath; }
			set { _ApplicationPath = value; }
		}
		string _ApplicationPath = "";
		
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		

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
