/*
 * Renders a demonstration of the m1 menu. On each Load it copies Main.ApplicationPath and adds a
 * print-version link only when PrintVersionLinkParameter was set beforehand. It points m1 at the
 * Ex_Default structure and style files, with submenus opening on mouse-over and closing on click,
 * then adds a code-sample control fed the same two file URLs.
 */
using System ;
using System.Web ;
using System.Web.UI.WebControls ;
using System.Web.UI.HtmlControls ;

namespace SyleTo.Menu.Installation.Ex
{
	public class UC_OpenClose : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected SyleTo.WebControls.DorroTia m1;
		public System.Web.UI.WebControls.PlaceHolder PH_ExampleCodes;

		
		public string ApplicationPath
		{
			get{ return _ApplicationPath; }
			set{ _ApplicationPath = value; }
		}
		private string _ApplicationPath = "";
		
		public string PrintVersionLinkParameter
		{
			get{ return _PrintVersionLinkParameter; }
			set{ _PrintVersionLinkParameter = value; }
		}
		/// <summary>
		/// Empty by default; a host sets it before Load, and an empty value means no print-version
		/// link is added.
		/// </summary>
		private string _PrintVersionLinkParameter = "";

		

		/// <summary>
		/// Builds the panel on each load, and any exception is raised again as an error report.
		/// </summary>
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
					SyleTo.Menu.Installation.Common.UC_PrintVersionLink UC = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink ) this.LoadControl( ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					UC.ID = "PL";
					// The joined path is URL-encoded as one string, so ApplicationPath "/Menu" and
					// parameter "Ex/X.ascx" give "%2fMenu%2fEx%2fX.ascx".
					UC.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter); 

					PH_Print_Version_Link.Controls.Add(UC);
				}

				// Set Published Menu Properties
				m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml"; 
				
				m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS"; 

				m1.SubMenusOpen = SyleTo.WebControls.DorroTia.SubMenusOpenValues.OnMouseOver;
		
				m1.SubMenusClose = SyleTo.WebControls.DorroTia.SubMenusCloseValues.OnMouseClick;


				// ExampleCodes
				SyleTo.Menu.Installation.Common.UC_CodeSamples UC_CS = (SyleTo.Menu.Installation.Common.UC_CodeSamples ) this.LoadControl( ApplicationPath + "/Common/UC_CodeSamples.ascx");
				UC_CS.ID = "EC";
				// m1's URLs must already be set above when they are copied here, so the samples
				// name the same files the live menu uses.
				UC_CS.StructureFileURL = m1.StructureFileURL;
				UC_CS.CSSFileURL = m1.CSSFileURL;
				UC_CS.CodesFileName = "Ex_OpenClose";
				
				PH_ExampleCodes.Controls.Add(UC_CS);
			}
			catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
		}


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
