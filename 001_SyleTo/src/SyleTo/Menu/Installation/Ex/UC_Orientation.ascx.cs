/*
 * On load, adds a print-version link when a parameter was given and points m1 and m2 at one
 * structure file with two style sheets. It then lists code samples for each. Each UC_CodeSamples
 * control copies its URLs from m1 or m2 after they are set, so every sample block shows the
 * settings its field was given.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SyleTo.WebControls;

using SyleTo.Menu.Installation.Common;

namespace SyleTo.Menu.Installation.Ex
{
	/// <summary>
	///		Summary description for UC_Orientation.
	/// </summary>
	public class UC_Orientation : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected SyleTo.WebControls.DorroTia m1;

		protected SyleTo.WebControls.DorroTia m2;

		/// <summary>
		/// Public, unlike the other placeholders; it receives both code-sample controls, with a
		/// line break between them.
		/// </summary>
		public PlaceHolder PH_ExampleCodes;
		
		private string _ApplicationPath="";
		private string _PrintVersionLinkParameter="";
		public string ApplicationPath
		{
			get
			{
				return _ApplicationPath;
			}
			set
			{
				_ApplicationPath = value;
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
				_PrintVersionLinkParameter = value;
			}
		}
		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{

				if(Main.ApplicationPath=="")Main.Init();
				ApplicationPath = Main.ApplicationPath;

				
				// Empty unless the host page set it before adding this control, in which case no
				// link is added. Otherwise the value is made application-relative and URL-encoded,
				// so "/Menu/Ex/X.ascx" becomes "%2fMenu%2fEx%2fX.ascx".
				if(PrintVersionLinkParameter!="")
				{
					UC_PrintVersionLink l = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					l.ID="PL";
					l.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
					PH_Print_Version_Link.Controls.Add(l);		
				}

				//Set the structure and the Cascading Style Sheet files of the menus
				m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
				m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";

				// m2 gets the same structure file as m1 but its own style sheet and Vertical
				// orientation.
				m2.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
				m2.CSSFileURL = ApplicationPath + "/Styles/Ex_DefaultV.CSS";
				m2.Orientation = DorroTia.OrientationValues.Vertical;


				// Built only after m1 and m2 are set, because its URLs are read from them.
				// CodesFileName differs per control, "Ex_Default" and "Ex_DefaultV", matching each
				// style sheet's name.
				UC_CodeSamples uc = (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				uc.ID="EC";
				uc.Title = "Code Samples (Horizontal Menu):";
				uc.StructureFileURL=m1.StructureFileURL;
				uc.ImagesFolderURL=m1.ImagesFolderURL;
				uc.CSSFileURL=m1.CSSFileURL;
				uc.CodesFileName="Ex_Default";
				PH_ExampleCodes.Controls.Add(uc);
				PH_ExampleCodes.Controls.Add(new LiteralControl("<br>"));
				
				UC_CodeSamples ucV = (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				ucV.ID="CSV";
				ucV.Title = "Code Samples (Vertical Menu):";
				ucV.StructureFileURL=m2.StructureFileURL;
				ucV.ImagesFolderURL=m2.ImagesFolderURL;
				ucV.CSSFileURL=m2.CSSFileURL;
				ucV.CodesFileName="Ex_DefaultV";
				PH_ExampleCodes.Controls.Add(ucV);
				

			}
			catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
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
