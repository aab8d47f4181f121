/*
 * Builds the source-code reference page. Page_Load initialises Main when its path is empty, loads
 * the UC_Main frame and the content control at UC_PATH, and sets that path on the content as its
 * print-link parameter. The content is nested in the frame's PH_MainData, and the frame is added
 * to PH_Main. Failures go to Error.RaiseError.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ref
{
	/// <summary>
	/// Summary description for ASPX_SourceCode.
	/// </summary>
	public class ASPX_SourceCode : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		/// <summary>
		/// Relative to the application root. Main.ApplicationPath plus "/" turns it into a virtual
		/// path, for example "/App/Ref/UC_SourceCode.ascx".
		/// </summary>
		private string UC_PATH					= "Ref/UC_SourceCode.ascx";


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
				// From Control
				Control ucUC		= this.LoadControl(Main.ApplicationPath + "/" + UC_PATH);
				ucUC.ID				= "UC";
				// PrintVersionLinkParameter property -> use with reflection
				ucM.Refl_SetProperty(ucUC, "PrintVersionLinkParameter", UC_PATH);
				// 

				ucM.PH_MainData.Controls.Add(ucUC);

				PH_Main.Controls.Add(ucM);
			}
			catch (Exception ex)
			{
				SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");
			}
		}
	}
}
