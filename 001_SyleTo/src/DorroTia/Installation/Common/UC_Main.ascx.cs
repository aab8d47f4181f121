#region

using System;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SyleTo.WebControls;

#endregion

namespace DorroTia.Installation.Common
{
	/// <summary>
	/// Summary description for UC_Main.
	/// </summary>
	public class UC_Main : System.Web.UI.UserControl
	{
		#region ========== PRIVATE VARIABLES ==========

		#endregion
		
		#region ========== PUBLIC PROPERTIES ==========

		public string ApplicationPath
		{
			get { return _ApplicationPath; }
			set { _ApplicationPath = value; }
		}
		string _ApplicationPath = "";


		public string PrintVersionLinkParameter
		{
			get { return _PrintVersionLinkParameter; }
			set { _PrintVersionLinkParameter = value; }
		}
		string _PrintVersionLinkParameter = "";
		
		#endregion

		#region ========== PUBLIC METHODS ==========

		/// <summary>
      	/// Set the Property values of the any component runtime
      	/// </summary>
		public void Refl_SetProperty(object Component , string Property , object Value)
		{

			PropertyInfo theInfo;
			// The name is matched case-insensitively, but only against public instance properties.
			theInfo = Component.GetType().GetProperty(Property,(BindingFlags.Public|BindingFlags.IgnoreCase|BindingFlags.Instance));
			
			// Enum targets are parsed from Value.ToString(). Other targets go through
			// Convert.ChangeType, so a string value for a string property passes unchanged.
			if (theInfo.PropertyType.IsEnum)  
				theInfo.SetValue(Component,System.Enum.Parse(theInfo.PropertyType,Value.ToString()), null);
			else  
				theInfo.SetValue(Component,Convert.ChangeType(Value, theInfo.PropertyType), null);
		}
		#endregion


		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{
		
			// Put user code to initialize the page here
			if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

			// The common area is added on every request, whether or not a print link follows.
			DorroTia.Installation.Common.UC_Common CA = (DorroTia.Installation.Common.UC_Common ) this.LoadControl(ApplicationPath + "/Common/UC_Common.ascx");
			CA.ID = "CA";
			PH_Common.Controls.Add(CA);

			if (PrintVersionLinkParameter != "")
			{
				DorroTia.Installation.Common.UC_PrintVersionLink PrintVersionLink = (DorroTia.Installation.Common.UC_PrintVersionLink) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				PrintVersionLink.ID = "PL";
				// The root and the page path are encoded as one value, e.g. "/app" and
				// "Ex/UC_Scroll.ascx" become "%2fapp%2fEx%2fUC_Scroll.ascx".
				PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				PH_Print_Version_Link.Controls.Add(PrintVersionLink);
			};
			
		}
		catch{}
		}

		protected System.Web.UI.WebControls.PlaceHolder PH_Common;
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		public System.Web.UI.WebControls.PlaceHolder PH_MainData;
		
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

		#endregion
	}
}
