/*
 * Shows the absolute-positioning example. Page_Load adds a print-version link when the host page
 * supplied a parameter, then configures m1 from files under the application path, vertically and
 * at absolute position left 100, top 10. Finally it adds a UC_CodeSamples control fed with the
 * same URLs. Main is initialised first if its path is empty, and errors go to Error.RaiseError.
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
	///		Summary description for UC_Absolute.
	/// </summary>
	public class UC_Absolute : System.Web.UI.UserControl
	{
		#region Web Form Designer variables

		private string _ApplicationPath				= "";
		private string _PrintVersionLinkParameter	= "";
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected SyleTo.WebControls.DorroTia m1;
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
					// Reached only when PrintVersionLinkParameter is non-empty; it starts as "",
					// so no link appears unless the host page set one.
					UC_PrintVersionLink ucPVL = (UC_PrintVersionLink)this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
					ucPVL.ID						= "PL";
					// The application path and the parameter are joined with "/" and URL-encoded
					// so they travel as one query value. For example, "/App" and
					// "Ex/UC_Absolute.ascx" become "%2fApp%2fEx%2fUC_Absolute.ascx".
					ucPVL.PrintVersionLinkParameter	= Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
					PH_Print_Version_Link.Controls.Add(ucPVL);
				}
				// 

				// DorroTia1
				m1.StructureFileURL=  ApplicationPath + "/Structures/Ex_Default.xml";
				m1.ImagesFolderURL =  ApplicationPath + "/Images/Default/";
				m1.CSSFileURL=  ApplicationPath + "/Styles/Ex_DefaultV.CSS";
				m1.Orientation = DorroTia.OrientationValues.Vertical;
				m1.ArrowFileName = "Arrow.gif";
				m1.ArrowOverFileName = "ArrowOver.gif";

				// ABSOLUTE
				m1.Position			= DorroTia.PositionValues.Absolute;
				// A number with no unit suffix parses as pixels. InvariantCulture keeps the
				// parsing independent of the server's culture.
				m1.Left				= Unit.Parse("100", System.Globalization.CultureInfo.InvariantCulture);
				m1.Top				= Unit.Parse("10", System.Globalization.CultureInfo.InvariantCulture);
				// 

				// CODE SAMPLES
				UC_CodeSamples ucCS				= (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				ucCS.ID							= "EC";
				// Properties
				ucCS.StructureFileURL			= m1.StructureFileURL;
				ucCS.ImagesFolderURL			= m1.ImagesFolderURL;
				ucCS.CSSFileURL					= m1.CSSFileURL;
				ucCS.CodesFileName				= "Ex_Absolute";
				// 
				PH_ExampleCodes.Controls.Add(ucCS);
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
