/*
 * Serves the styles library page in one of two modes. Page_Load loads the UC_Main frame with this
 * page's own menu title and navigation file, then reads ST and SV from the query string. It shows
 * either UC_StylesLibraryViewer for one style or the UC_StylesLibrary list with a print-version
 * parameter. The chosen control goes into the frame and the frame into PH_Main; errors go to
 * Error.RaiseError.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
	/// <summary>
	/// Summary description for ASPX_StylesLibrary.
	/// </summary>
	public class ASPX_StylesLibrary : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		private string UC_PATH					= "Ex/UC_StylesLibrary.ascx";
		private string _ST						= "";
		public string ST
		{
			get
			{
				return _ST;
			}
			set
			{
				_ST						= value;
			}
		}
		private string _SV						= "";
		public string SV
		{
			get
			{
				return _SV;
			}
			set
			{
				_SV						= value;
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

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(Main.ApplicationPath == "") Main.Init();
				// Main Control
				UC_Main ucM			= (UC_Main)this.LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
				ucM.ID				= "m";
				// THIS PAGE'S OWN MENU
				ucM.MainMenuTitle = "Styles Library";
				ucM.NavMainFileName = "Nav_StylesLibrary.xml";

				string[] data		= Request.QueryString.GetValues("ST");
				if(data != null)
				{
					// Only the first value of a repeated ST parameter is used, and it is
					// lowercased. So ?ST=Blue and ?ST=blue reach the same folder check below.
					ST				= data[0].ToLower();
				}
				
				string[] dataV		= Request.QueryString.GetValues("SV");
				if(dataV != null)
				{
					SV				= dataV[0].ToLower();
				}
				// 

				// VIEWER
				bool viewer			= false;
				// The viewer is chosen when ST names an existing folder under
				// /Styles/StylesLibrary/. An empty ST skips the disk check entirely.
				if(ST != "" && System.IO.Directory.Exists(Server.MapPath(Main.ApplicationPath + "/Styles/StylesLibrary/" + ST)))
				{
					viewer				= true;
				}
				// "new" forces the viewer whether or not such a folder exists; the viewer reads it
				// as a request for new styles.
				if(ST == "new") viewer = true;

				if(viewer)
				{
					// The viewer receives ST and SV but no PrintVersionLinkParameter. UC_PATH is
					// therefore used only in the list branch.
					UC_StylesLibraryViewer ucSV		= (UC_StylesLibraryViewer)this.LoadControl(Main.ApplicationPath + "/Ex/UC_StylesLibraryViewer.ascx");
					ucSV.ID							= "UC";
					// STYLE PATH
					ucSV.ST							= ST;
					ucSV.SV							= SV;
					// 
					ucM.PH_MainData.Controls.Add(ucSV);
				}
				else
				{
					UC_StylesLibrary ucSL			= (UC_StylesLibrary)this.LoadControl(Main.ApplicationPath + "/Ex/UC_StylesLibrary.ascx");
					ucSL.ID							= "UC";
					// PrintVersionLinkParameter property -> use with reflection
					ucM.Refl_SetProperty(ucSL, "PrintVersionLinkParameter", UC_PATH);
					// 
					ucM.PH_MainData.Controls.Add(ucSL);
				}

				PH_Main.Controls.Add(ucM);
			}
			catch (Exception ex)
			{
				SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");
			}
		}
	}
}
