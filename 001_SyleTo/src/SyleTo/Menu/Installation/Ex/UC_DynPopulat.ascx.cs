namespace SyleTo.Menu.Installation.Ex
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Xml;
	using SyleTo.Menu.Installation.Common;
	using SyleTo.WebControls;

	/// <summary>
	/// Example whose menu structure is built in code as an XmlDocument instead of being read from a
	/// structure file.
	/// </summary>
	public class UC_DynPopulat : System.Web.UI.UserControl 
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

			// === XML STRUCTURE DOCUMENT ======================
			XmlDocument xdoc = new XmlDocument();
			// Three levels: Item 2 holds 2_1 and 2_2, and 2_2 holds two more. Malformed markup
			// makes LoadXml throw, which ends the load with an error report before any code links are added.
			xdoc.LoadXml("<menu>\r\n"+
							"\t\t\t\t\t\t<item title=\"Item 1\"/>\r\n"+
							"\t\t\t\t\t\t<item title=\"Item 2\">\r\n"+
							"\t\t\t\t\t\t\t<item title=\"Item 2_1\"/>\r\n"+
							"\t\t\t\t\t\t\t<item title=\"Item 2_2\">\r\n"+
							"\t\t\t\t\t\t\t\t<item title=\"Item 2_2_1\"/>\r\n"+
							"\t\t\t\t\t\t\t\t<item title=\"Item 2_2_2\"/>\r\n"+
							"\t\t\t\t\t\t\t</item>\r\n"+
							"\t\t\t\t\t\t</item>\r\n"+
							"\t\t\t\t\t\t<item title=\"Item 3\"/>\r\n"+
							"\t\t\t\t\t</menu>\r\n"+
							"\t\t\t\t\t");
			// This replaces a structure file URL, so the menu reads no file.
			m1.StructureXMLDocument = xdoc;

			// === CSS STYLE ================================
			m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";

			// === XML Structure File ==========================
			UC_CodeSamples EC=(UC_CodeSamples)LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
			EC.ID = "EC";
			// No StructureFileURL is passed, so the XML Structure link stays grey; the structure
			// exists only in this code.
			EC.CSSFileURL = m1.CSSFileURL;
			// Selects Ex/Codes/Ex_DynPopulat with .aspx, .cs and .vb for the source links.
			EC.CodesFileName = "Ex_DynPopulat";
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
