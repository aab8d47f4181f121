/*
 * Shows the background-image example in two configurations side by side. Page_Load adds a
 * print-version link that also names Ex/Print.aspx. It gives m1 and m2 the same structure file and
 * image folder but different CSS files, with m2 set vertical. It then adds two UC_CodeSamples
 * controls whose URLs are copied from m1 and m2. Main is initialised first when its path is empty;
 * errors go to Error.RaiseError.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SyleTo.WebControls;
using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
	/// <summary>
	///		Summary description for UC_BgImage.
	/// </summary>
	public class UC_BgImage : System.Web.UI.UserControl
	{
		#region Web Form Designer variables

		private string _ApplicationPath			= "";
		private string _PrintVersionLinkParameter = "";
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected SyleTo.WebControls.DorroTia m1;
		protected SyleTo.WebControls.DorroTia m2;
		public System.Web.UI.WebControls.PlaceHolder PH_ExampleCodes;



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
					// The link value is the application path plus the parameter, URL-encoded. For
					// example, "/App" and "Ex/UC_BgImage.ascx" give
					// "%2fApp%2fEx%2fUC_BgImage.ascx".
					ucPVL.PrintVersionLinkParameter	= Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
					// Unlike the other example controls here, this one also sets PrintASPXPath,
					// pointing it at the application's /Ex/Print.aspx.
					ucPVL.PrintASPXPath				= ApplicationPath + "/Ex/Print.aspx";
					PH_Print_Version_Link.Controls.Add(ucPVL);
				}
				// 

				// H : DorroTia1
				this.m1.StructureFileURL=  ApplicationPath + "/Structures/Ex_Default.xml";
				this.m1.ImagesFolderURL =  ApplicationPath + "/Images/BgImage/";
				this.m1.CSSFileURL=  ApplicationPath + "/Styles/Ex_BgImage.CSS";
				this.m1.ArrowFileName = "Arrow.gif";
				this.m1.ArrowOverFileName = "ArrowOver.gif";

				// V : DorroTia2
				this.m2.StructureFileURL=  ApplicationPath + "/Structures/Ex_Default.xml";
				// Same image folder as m1; only the CSS file (Ex_BgImageV.CSS) and the vertical
				// orientation differ.
				this.m2.ImagesFolderURL =  ApplicationPath + "/Images/BgImage/";
				this.m2.CSSFileURL=  ApplicationPath + "/Styles/Ex_BgImageV.CSS";
				this.m2.Orientation = DorroTia.OrientationValues.Vertical;
				this.m2.ArrowFileName = "Arrow.gif";
				this.m2.ArrowOverFileName = "ArrowOver.gif";

				// CODE SAMPLES
				// H
				UC_CodeSamples ucCSH			= (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				// The distinct IDs CSH and CSV keep two instances of the same .ascx apart inside
				// one naming container.
				ucCSH.ID						= "CSH";
				ucCSH.Title						= "Code Samples (Horizontal Menu):";
				// Properties
				ucCSH.StructureFileURL			= m1.StructureFileURL;
				// These values are copied from m1 after it is configured above. Moving the copy
				// earlier would pick up values this method has not yet set.
				ucCSH.ImagesFolderURL			= m1.ImagesFolderURL;
				ucCSH.CSSFileURL				= m1.CSSFileURL;
				// 
				ucCSH.CodesFileName				= "Ex_BgImage";        
				// 
				PH_ExampleCodes.Controls.Add(ucCSH);

				// Separates the two sample blocks. The order in which controls are added fixes the
				// order in which they render: horizontal first, then vertical.
				PH_ExampleCodes.Controls.Add(new LiteralControl("<br>"));
				
				// V
				UC_CodeSamples ucCSV			= (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				ucCSV.ID						= "CSV";
				ucCSV.Title						= "Code Samples (Vertical Menu):";
				// Properties
				ucCSV.StructureFileURL			= m2.StructureFileURL;
				ucCSV.ImagesFolderURL			= m2.ImagesFolderURL;
				ucCSV.CSSFileURL				= m2.CSSFileURL;
				// 
				ucCSV.CodesFileName				= "Ex_BgImageV";        
				// 
				PH_ExampleCodes.Controls.Add(ucCSV);
				// 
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
