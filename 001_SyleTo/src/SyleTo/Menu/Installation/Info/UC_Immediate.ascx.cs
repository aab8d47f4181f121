/*
 * Shows the Immediate info content. Page_Load initialises Main when its application path is empty
 * and adds a print-version link when the host page supplied a parameter. It loads UC_AdSense into
 * PH_AdSense only when Main.IsProductionServer is true. Any exception goes to Error.RaiseError
 * along with the current method.
 */
namespace SyleTo.Menu.Installation.Info
{
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SyleTo.Menu.Installation;		
using SyleTo.Menu.Installation.Common;	

	/// <summary>
	///		Summary description for UC_Immediate.
	/// </summary>
	public class UC_Immediate : System.Web.UI.UserControl
	{
		#region Web Form Designer variables

		private string _ApplicationPath				= "";
		private string _PrintVersionLinkParameter	= "";
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;			
		protected System.Web.UI.WebControls.PlaceHolder PH_AdSense;						

		#endregion

		public string ApplicationPath
		{
			get
			{
				return _ApplicationPath;
			}
			set
			{
				_ApplicationPath		= value;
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
				_PrintVersionLinkParameter	= value;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(Main.ApplicationPath == "") Main.Init();
				ApplicationPath			= Main.ApplicationPath;

				// PRINT VERSION LINK
				if(PrintVersionLinkParameter != "")
				{
					UC_PrintVersionLink ucPVL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					ucPVL.ID						= "PL";
					// The application path and parameter are joined with "/" and URL-encoded. For
					// example, "/App" and "Info/UC_Immediate.ascx" give
					// "%2fApp%2fInfo%2fUC_Immediate.ascx".
					ucPVL.PrintVersionLinkParameter	= Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
					PH_Print_Version_Link.Controls.Add(ucPVL);
				}
				// 

				if(Main.IsProductionServer) 
				{
					// On any server where IsProductionServer is false, PH_AdSense stays empty.
					UC_AdSense ucAS				= (UC_AdSense)this.LoadControl(ApplicationPath + "/Common/UC_AdSense.ascx");
					ucAS.ID						= "AS";
					PH_AdSense.Controls.Add(ucAS);	
				}
			}
			catch (Exception ex)
			{
				SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");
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
