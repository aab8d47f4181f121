/*
 * Builds AddressToOpen, a print-page address, from the application path and the UC parameter set
 * by its parent. The address points to Print.aspx under the application path by default, or to
 * PrintASPXPath when that is set.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SyleTo.Menu.Installation.Common
{
	/// <summary>
	///		Summary description for UC_PrintVersionLink.
	/// </summary>
	public class UC_PrintVersionLink : System.Web.UI.UserControl
	{

		/// <summary>
		/// Filled only in Page_Load and reads "" before then.
		/// </summary>
		public string AddressToOpen="";

		private string _ApplicationPath="";		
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
		

		private string _PrintVersionLinkParameter="";		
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
		
		private string _PrintASPXPath="";		
		public string PrintASPXPath
		{
			get
			{
				return _PrintASPXPath;
			}
			set
			{
				_PrintASPXPath = value;
			}
		}
		
		
	
		
		

		/// <summary>
		/// The parent sets PrintVersionLinkParameter before adding this control, so the value is
		/// present here. It is appended as is, which is why callers pass it already URL-encoded.
		/// With "/Menu" and "%2fMenu%2fEx%2fUC_OpenClose.ascx", the result is
		/// "/Menu/Print.aspx?UC=%2fMenu%2fEx%2fUC_OpenClose.ascx".
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		
				if(Main.ApplicationPath=="")Main.Init();
				ApplicationPath = Main.ApplicationPath;
                
                
				if(PrintASPXPath=="")
				{
					AddressToOpen = ApplicationPath + "/Print.aspx?UC=" + PrintVersionLinkParameter;				
				}
				else
				{
					AddressToOpen = PrintASPXPath + "?UC=" + PrintVersionLinkParameter;
				}
				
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
