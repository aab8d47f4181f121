/*
 * Code-behind for a properties reference panel. Page_Load runs once the control's Load event fires
 * and takes the application path from Main, calling Main.Init first only while that path is still
 * empty. It then adds child controls to two placeholders: a print-version link when
 * PrintVersionLinkParameter is set, and an ad control only when Main reports a production server.
 * Any failure is handed to Error.RaiseError.
 */
using System ;
using System.Web ;
using System.Web.UI.WebControls ;
using System.Web.UI.HtmlControls ;

namespace SyleTo.Menu.Installation.Ref
{
	/// <summary>
	/// Properties reference panel with an optional print link and advertising shown only on the
	/// production server.
	/// </summary>
	public class UC_Properties : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected System.Web.UI.WebControls.PlaceHolder PH_AdSense;

		
		public string ApplicationPath
		{
			get{ return _ApplicationPath; }
			set{ _ApplicationPath = value; }
		}
		private string _ApplicationPath = "";
		
		/// <summary>
		/// Empty means no print link is added. Otherwise it holds a path relative to
		/// ApplicationPath. For example, ApplicationPath "" and the value "Ref/UC_Properties.ascx"
		/// give the link control "%2fRef%2fUC_Properties.ascx".
		/// </summary>
		public string PrintVersionLinkParameter
		{
			get{ return _PrintVersionLinkParameter; }
			set{ _PrintVersionLinkParameter = value; }
		}
		private string _PrintVersionLinkParameter = "";

		

		private void Page_Load(object sender, System.EventArgs e)
		{


			try
			{

				// Get ApplicationPath Value
				if ( Main.ApplicationPath == "") Main.Init();
				ApplicationPath = Main.ApplicationPath;

				// PrintVersinLinkList
				if ( PrintVersionLinkParameter != "" )
				{
					// The cast throws if the loaded .ascx is not that control type. The catch
					// below then reports the failure.
					SyleTo.Menu.Installation.Common.UC_PrintVersionLink UC = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink ) this.LoadControl( ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					UC.ID = "PL";
					// URL-encoded because the path is passed as a query value.
					UC.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);

					PH_Print_Version_Link.Controls.Add(UC);
				}


				// AdSence
				if ( Main.IsProductionServer )
				{
					SyleTo.Menu.Installation.Common.UC_AdSense UC_AS = (SyleTo.Menu.Installation.Common.UC_AdSense ) this.LoadControl( ApplicationPath + "/Common/UC_AdSense.ascx");
					UC_AS.ID = "AS";

					PH_AdSense.Controls.Add(UC_AS);
				}

			}
			catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
		}


		/// <summary>
		/// Load is hooked only here. Wiring Page_Load again elsewhere would run it twice and add
		/// each child control twice.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		
	}
}
