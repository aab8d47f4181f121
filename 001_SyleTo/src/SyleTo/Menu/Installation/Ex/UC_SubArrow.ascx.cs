namespace SyleTo.Menu.Installation.Ex
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SyleTo.WebControls;
	using SyleTo.Menu.Installation.Common;

	/// <summary>
	/// Submenu arrow example: the items with a submenu show an arrow image, and another one while
	/// the submenu is open.
	/// </summary>
	public class UC_SubArrow : System.Web.UI.UserControl 
	{

		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected DorroTia m1;
		public PlaceHolder PH_ExampleCodes;

		private string _ApplicationPath = "";
		private string _PrintVersionLinkParameter = "";

		public string ApplicationPath{ get{return _ApplicationPath;} set{_ApplicationPath=value;}}
		public string PrintVersionLinkParameter{ get{return _PrintVersionLinkParameter;} set{_PrintVersionLinkParameter=value;}}

		private void Page_Load(object sender, System.EventArgs e)
		{
		  try{
            // --- INITIALIZE APPLICATION PATH ---------------------
            if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

            // === PRINT-VERSION LINK =================================
			if (PrintVersionLinkParameter != "")
			{
				  UC_PrintVersionLink PL=(UC_PrintVersionLink)LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				  PL.ID = "PL";
				  PL.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				  PH_Print_Version_Link.Controls.Add(PL);
			}

			// === XML Structure File =========================
			m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";

			// === IMAGES FOLDER ================================
			m1.ImagesFolderURL = ApplicationPath + "/Images/SubArrow/";

			// === CSS FILE =======================================
			m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";

			// === ARROWS ===================================
			m1.ArrowFileName = "SubArrow.gif";
			m1.ArrowOverFileName = "SubArrowOver.gif";


			// === XML Structure File ==========================
			UC_CodeSamples EC=(UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
			EC.ID = "EC";
			EC.StructureFileURL = m1.StructureFileURL;
			EC.ImagesFolderURL = m1.ImagesFolderURL;
			EC.CSSFileURL = m1.CSSFileURL;
			EC.CodesFileName = "Ex_SubArrow";
			PH_ExampleCodes.Controls.Add(EC);

		  }catch(Exception ex){SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");}// end of Page_Load()
		}// end of Page_Load()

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
