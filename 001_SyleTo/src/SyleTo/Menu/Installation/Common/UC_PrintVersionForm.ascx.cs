/*
 * Renders another user control in print form. Page_Load reads a control path from the UC
 * query-string value, loads that control and puts it into ph_UC_ForPrinting. Before that it
 * initialises Main if needed, then copies Main's application path and submit script into public
 * members.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SyleTo.Menu.Installation.Common
{
	/// <summary>
	///		Summary description for UC_PrintVersionForm.
	/// </summary>
	public class UC_PrintVersionForm : System.Web.UI.UserControl
	{
		#region Web Form Designer variables

		public string SubmitJS					= "";
		private string _ApplicationPath			= "";
		protected System.Web.UI.WebControls.PlaceHolder ph_UC_ForPrinting;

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

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Init is skipped once Main.ApplicationPath holds a value, so later requests go
				// straight to reading it.
				if(Main.ApplicationPath == "") Main.Init();
				ApplicationPath			= Main.ApplicationPath;
				SubmitJS				= Main.GetSubmitJS();

				string ucControl		= "";
				object tmp				= Request.QueryString["UC"];
				if(tmp != null)
				{
					ucControl			= tmp.ToString();
					if(ucControl != "") 
					{
						Control uc		= this.LoadControl(ucControl);
						ph_UC_ForPrinting.Controls.Add(uc);
					}
				}
			}
			catch
			{
				// Clearing first means a partly added control never appears next to the message. A
				// missing or empty UC value throws nothing and simply leaves the placeholder
				// empty.
				ph_UC_ForPrinting.Controls.Clear();
				ph_UC_ForPrinting.Controls.Add(new LiteralControl("<br>Data not found!"));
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
