/*
 * Support control, class UC_Contacts, that on load copies the application path from Main. If the
 * host gave PrintVersionLinkParameter, it loads the shared print-version link into
 * PH_Print_Version_Link with ID "PL". Errors go to Error.RaiseError with the current method.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using SyleTo.WebControls;

using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Support
{
	/// <summary>
	///		Summary description for UC_Contacts.
	/// </summary>
	public class UC_Contacts : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;

		
		private string _ApplicationPath="";
		private string _PrintVersionLinkParameter="";
		public string ApplicationPath
		{
			get
			{
				return _ApplicationPath;
			}
			set
			{
				_ApplicationPath = value;
			}
		}
		public string PrintVersionLinkParameter
		{
			get
			{
				return _PrintVersionLinkParameter;
			}
			set
			{
				_PrintVersionLinkParameter = value;
			}
		}

	
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Init runs only while the shared path is still empty, so the first page or
				// control to load in the process sets it for all others.
				if(Main.ApplicationPath=="")Main.Init();
				ApplicationPath = Main.ApplicationPath;
				if(PrintVersionLinkParameter!="")
				{
					UC_PrintVersionLink l = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					l.ID="PL";
					// Server.UrlEncode turns the slashes into "%2f", so the whole
					// application-relative path travels as one query value; "/Menu/Support/X.ascx"
					// becomes "%2fMenu%2fSupport%2fX.ascx".
					l.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
					PH_Print_Version_Link.Controls.Add(l);		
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
	}
}
