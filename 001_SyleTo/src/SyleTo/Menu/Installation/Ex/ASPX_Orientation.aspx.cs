using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
	/// <summary>
	/// Summary description for ASPX_Orientation.
	/// </summary>
	public class ASPX_Orientation : System.Web.UI.Page
	{
		string UC_PATH="Ex/UC_Orientation.ascx";

        protected System.Web.UI.WebControls.PlaceHolder PH_Main;
		
	
		private void Page_Load(object sender, System.EventArgs e)
		{

			try
			{
				if(Main.ApplicationPath=="")Main.Init();

				UC_Main m = (UC_Main)this.LoadControl(Main.ApplicationPath + "/Common/UC_Main.ascx");
				m.ID="m";
				
				System.Web.UI.Control c = this.LoadControl(Main.ApplicationPath + "/" + UC_PATH);
				c.ID="UC";
				
				m.Refl_SetProperty(c,"PrintVersionLinkParameter",UC_PATH);
				m.PH_MainData.Controls.Add(c);		

				PH_Main.Controls.Add(m);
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
