namespace SyleTo.Menu.Installation.Common
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Reflection;
	using SyleTo.WebControls;

	/// <summary>
	/// Shared frame every page loads first. It fills the three side menus, the top menu and the
	/// account area, and the page puts its own content into PH_MainData.
	/// </summary>
	public partial class UC_Main : System.Web.UI.UserControl 
	{

		protected SyleTo.WebControls.SyleToNav nv1;

		protected SyleTo.WebControls.SyleToNav nv2;

		protected SyleTo.WebControls.SyleToNav nv3;

		public PlaceHolder PH_MainData;
		public PlaceHolder PH_TopMenu;
		public PlaceHolder PH_LoggedInfo;

		public string NavJS = "";
		public string MenuJS = "";
		public string SubmitJS = "";

		private string _ApplicationPath = "";
		private string _NavMainFileName = "Nav_Main.xml";
		private string _MainMenuTitle = "Main Menu";

		public string ApplicationPath{ get{return _ApplicationPath;} set{_ApplicationPath=value;}}
		public string NavMainFileName{ get{return _NavMainFileName;} set{_NavMainFileName=value;}}
		public string MainMenuTitle{ get{return _MainMenuTitle;} set{_MainMenuTitle=value;}}

		private void Page_Load(object sender, System.EventArgs e)
		{
		  // Any exception ends the load and is raised again as an error report. Steps after the
		  // failing one never run.
		  try{
            // --- INITIALIZE APPLICATION PATH ---------------------
            if (Main.ApplicationPath == "") Main.Init();
			// Main.Init runs only while the static path is still empty, so later loads reuse the
			// value set by the first.
			ApplicationPath = Main.ApplicationPath;

			// The common area is added on every request, whether or not a print link follows.
			SyleTo.Menu.Installation.Common.UC_Common CA = (SyleTo.Menu.Installation.Common.UC_Common ) this.LoadControl(ApplicationPath + "/Common/UC_Common.ascx");
			CA.ID = "CA";
			PH_Common.Controls.Add(CA);

			if (PrintVersionLinkParameter != "")
			{
				SyleTo.Menu.Installation.Common.UC_PrintVersionLink PrintVersionLink = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				PrintVersionLink.ID = "PL";
				// The root and the page path are encoded as one value, e.g. "/app" and
				// "Ex/UC_Scroll.ascx" become "%2fapp%2fEx%2fUC_Scroll.ascx".
				PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				PH_Print_Version_Link.Controls.Add(PrintVersionLink);
			};

            // --- GENERATE SCRIPTS --------------------------------
			string ClientScript = this.Page.GetPostBackClientEvent(this,	""	);

			// === COMPONENT IDENTIFICATION =========================
			try{Page.RegisterClientScriptBlock("InstallVer"	, GetComponentFullName());}catch{}

			// On the production server the menus take their client script from shared files, and
			// the top menu and account controls are added. Elsewhere the example links in the
			// block below are shown instead.
			if (Main.IsProductionServer)
			{
				  NavJS = "<script type=\"text/javascript\" src=\"" + ApplicationPath + "/Scripts/Nav.js\"></script>\r\n";
				  nv1.ClientScriptSource = SyleToNav.ClientScriptSourceValues.File;
				  nv2.ClientScriptSource = SyleToNav.ClientScriptSourceValues.File;
				  nv3.ClientScriptSource = SyleToNav.ClientScriptSourceValues.File;

				  // --- extract client side script ---
				  string  ApplicationPath_cs = "";
				  ApplicationPath_cs = Request.ApplicationPath;
				  // Request.ApplicationPath is "/" for an application at the site root. Emptying
				  // it avoids "//Scripts/Menu.js", while "/Menu" gives "/Menu/Scripts/Menu.js".
				  if (ApplicationPath_cs == "/") ApplicationPath_cs = "";

				  MenuJS = "<script type=\"text/javascript\" src=\"" + ApplicationPath_cs + "/Scripts/Menu.js\"></script>\r\n";

				  // --- add Top menu control ---
				  System.Web.UI.Control Control_TopMenu = LoadControl("~/UC/UC_TopMenu.ascx");
				  Control_TopMenu.ID = "mm";
				  PH_TopMenu.Controls.Add(Control_TopMenu);

				  // --- LOGGED IN INFO ------------------
				  Assembly   AccAss;
				  // The account type is found by name at run time. If the assembly, the type or
				  // its members are absent, the load ends there with an error report.
				  AccAss = Assembly.Load("SyleTo");
				  object Acc = AccAss.CreateInstance("SyleTo.WebSite.Account.Account");
				  Type AccType = Acc.GetType();
				  // --- call public Authenticate() ---
				  MethodInfo MI = AccType.GetMethod("Authenticate");
				  // Authenticate must run before IsAuthenticated is read, or the flag reflects no
				  // check.
				  MI.Invoke(Acc,null);
				  PropertyInfo PI = AccType.GetProperty("IsAuthenticated");
				  bool IsAuthenticated = (bool)PI.GetValue(Acc,null);
			      if (IsAuthenticated)
				  {
					  // --- LOGGED IN INFO ------------------
					  System.Web.UI.Control Control_LoggedInfo = LoadControl("~/Account/UC_LoggedInfo.ascx");
                    Control_LoggedInfo.ID = "LI";
                    PH_LoggedInfo.Controls.Add(Control_LoggedInfo);
				  }
				  else // not authorized
				  {
					  System.Web.UI.Control Control_LoggedInfo = LoadControl("~/Account/UC_LoggedNoInfo.ascx");
                    Control_LoggedInfo.ID = "LN";
                    PH_LoggedInfo.Controls.Add(Control_LoggedInfo);
                  }
			}// end of if (Main.IsProductionServer)

			// --- example links menu
			UC_TopLinks TL;
			// Mirrors the production branch: the top links fill the same placeholder, and a
			// non-breaking space stands in for the account area.
			if (!Main.IsProductionServer)
			{
				TL=(UC_TopLinks)LoadControl(ApplicationPath + "/Common/UC_TopLinks.ascx");
				TL.ID = "TL";
				PH_TopMenu.Controls.Add(TL);

				// space
				PH_LoggedInfo.Controls.Add(new LiteralControl("&nbsp;"));
			}

			// --- SUBMIT JS ---------------------------------------
			SubmitJS = Main.GetSubmitJS();

            // --- SET NAV PATHS -----------------------------------
            if (System.IO.Directory.Exists(HttpContext.Current.Request.MapPath("./Structures/")))
            {
                // "./Structures/" resolves against the requesting page's folder. Pages one level
                // below the root fall back to "../". Only the folder is checked, not the files.
                nv1.StructureFileURL = "./Structures/" + NavMainFileName;
                nv2.StructureFileURL = "./Structures/Nav_Examples.xml";
                nv3.StructureFileURL = "./Structures/Nav_Resources.xml";
            }
            else
            {
                nv1.StructureFileURL = "../Structures/" + NavMainFileName;
                nv2.StructureFileURL = "../Structures/Nav_Examples.xml";
                nv3.StructureFileURL = "../Structures/Nav_Resources.xml";
            }

            // --- SET NAV SKINS -----------------------------------
            if (System.IO.Directory.Exists(HttpContext.Current.Request.MapPath("./Skins/SideMenu/")))
            {
                // Checked separately from the structures folder, so the two may resolve to
                // different levels.
                nv1.SkinFolderURL = "./Skins/SideMenu/";
                nv2.SkinFolderURL = "./Skins/SideMenu/";
                nv3.SkinFolderURL = "./Skins/SideMenu/";
            }
            else
            {
                nv1.SkinFolderURL = "../Skins/SideMenu/";
                nv2.SkinFolderURL = "../Skins/SideMenu/";
                nv3.SkinFolderURL = "../Skins/SideMenu/";
            }

		  }catch(Exception ex){SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), "");}// end of Page_Load()
		}// end of Page_Load()

		// ---------------------------------------------------------
		private string GetComponentFullName()
		{
			string sc = "";
			string ComponentName="";

			// --- find out the calling assembly and its product name ---
			Assembly  AppAss = Assembly.GetCallingAssembly();

			// --- get Product name -------------------
			AssemblyProductAttribute[] AssemblyProductObj = ((AssemblyProductAttribute[]) AppAss.GetCustomAttributes(typeof(AssemblyProductAttribute), true));
			// Only the first product attribute is read.
			if ((AssemblyProductObj!=null) && (AssemblyProductObj[0]!=null)) ComponentName = AssemblyProductObj[0].Product;

			// --- get version info -------------------
			AssemblyName an = AppAss.GetName();


			// --- trademark ---
			sc = sc + ComponentName + ", Installation package " + an.Version.Major + "." + an.Version.Minor + "." + an.Version.Build + "\r\n";
			// --- copyright ---
			sc = sc + "Copyright 2003-" + DateTime.Now.Year + " Northwind Components. All rights reserved.\r\n";
			sc = sc + "http://www.northwind-components.example\r\n";
			// Wrapped in <!-- --> so the text appears only in the page source.
			sc = "\r\n<!--\r\n" + sc + "-->\r\n";

			// === RETURN ===================================
			return sc;
		}// end of GetComponentFullName()

		// ---------------------------------------------------------
		// --- This method sets the indicated property
		// --- with the indicted values.
		// ---------------------------------------------------------
		public void Refl_SetProperty(	object  Component	,
										string  PropertyName,
										string  PropertyValue
										)
		{
			// === SET PROPERTY VALUE =====================
			try
			{
				// --- find out the desired type object ---
				Type ReflectType = Component.GetType();

				// --- find property ---
				PropertyInfo PI = ReflectType.GetProperty(PropertyName);

				// --- set property ---
				PI.SetValue(Component,PropertyValue,null);
			}
			// === DEFAULT ================================
			catch{}
		}// end of Refl_SetProperty()

		// ---------------------------------------------------------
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
