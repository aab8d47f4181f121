/*
 * Builds a row of sample-source links (ASPX, C#, VB.NET, XML structure, CSS, images) for whatever
 * page hosts this control. The host sets CodesFileName, StructureFileURL, CSSFileURL and
 * ImagesFolderURL before Load runs. Page_Load then fills the public Link_* strings and writes each
 * label. Each label starts as grey plain text and becomes a script link only when its target file
 * or folder is found on disk.
 */
namespace SyleTo.Menu.Installation.Common
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class UC_CodeSamples : System.Web.UI.UserControl 
	{

		public System.Web.UI.WebControls.Label lblTitle;
		public System.Web.UI.WebControls.Label lblLink_ASPX;
		public System.Web.UI.WebControls.Label lblLink_XML;
		public System.Web.UI.WebControls.Label lblLink_CSS;
		public System.Web.UI.WebControls.Label lblLink_CS;
		public System.Web.UI.WebControls.Label lblLink_VB;
		public System.Web.UI.WebControls.Label lblLink_IMG;
		

		/// <summary>
		/// The generated links call a script function named OpenCode followed by CID. Because CID
		/// is set from the control's ID, two instances with different IDs produce different
		/// function names.
		/// </summary>
		public string CID="";
		public string Link_ASPX="";
		public string Link_XML="";
		public string Link_CSS="";
		public string Link_CS="";
		public string Link_VB="";
		public string Link_IMG="";

		private string _ApplicationPath="";
		private string _StructureFileURL="";
		private string _ImagesFolderURL="";
		private string _CSSFileURL="";
		private string _CodesFileName="";
		private string _Title="Code Samples:";



		public string ApplicationPath{ get{return _ApplicationPath;} set{_ApplicationPath=value;}}
		public string StructureFileURL{ get{return _StructureFileURL;} set{_StructureFileURL=value;}}
		public string ImagesFolderURL{ get{return _ImagesFolderURL;} set{_ImagesFolderURL=value;}}
		public string CSSFileURL{ get{return _CSSFileURL;} set{_CSSFileURL=value;}}
		public string CodesFileName{ get{return _CodesFileName;} set{_CodesFileName=value;}}
		public string Title{ get{return _Title;} set{_Title=value;}}

		private void Page_Load(object sender, System.EventArgs e)
		{
            // --- INITIALIZE APPLICATION PATH ---------------------
            if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

			// --- unique ID for java-script variables ---
			CID = this.ID;

			// --- TITLE ------------------------------
			lblTitle.Text = Title;

			// --- parameters ---
			Link_ASPX = Server.UrlEncode("/" + CodesFileName + ".aspx");
			Link_CS = Server.UrlEncode("/" + CodesFileName + ".cs");
			Link_VB = Server.UrlEncode("/" + CodesFileName + ".vb");
			// The XML and CSS links are passed on unencoded. The images link adds the "*.*"
			// wildcard to the folder URL.
			Link_XML = StructureFileURL;
			Link_CSS = CSSFileURL;
			Link_IMG = ImagesFolderURL + "*.*";

			// --- text ---
			string CODES_FOLDER_URL = ApplicationPath + "/Ex/Codes/";
			// --- ASPX ------------
			lblLink_ASPX.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">ASPX</span>";
			// An exception from path mapping or the file check is swallowed, so the label keeps
			// the grey disabled span written just above.
			try
			{
				// An empty CodesFileName short-circuits before MapPath, so all three code links
				// stay disabled.
				if (   	(CodesFileName!="")
						&&
						System.IO.File.Exists(Server.MapPath(CODES_FOLDER_URL + Server.UrlDecode(Link_ASPX)))
						)
				{
					lblLink_ASPX.Text = "<a href=\"javascript:OpenCode" + CID + "('aspx');\" style=\"font-size:11px;padding-left:2px;\">ASPX</a>";
				}
			}catch{}

			// --- CS ------------
			lblLink_CS.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">C#</span>";
			try
			{
				if (   	(CodesFileName!="")
						&&
						System.IO.File.Exists(Server.MapPath(CODES_FOLDER_URL + Server.UrlDecode(Link_CS)))
						)
				{
					lblLink_CS.Text = "<a href=\"javascript:OpenCode" + CID + "('cs');\" style=\"font-size:11px;padding-left:2px;\">C#</a>";
				}
			}catch{}

			// --- VB ------------
			lblLink_VB.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">VB.NET</span>";
			try
			{
				if (   	(CodesFileName!="")
						&&
						System.IO.File.Exists(Server.MapPath(CODES_FOLDER_URL + Server.UrlDecode(Link_VB)))
						)
				{
					lblLink_VB.Text = "<a href=\"javascript:OpenCode" + CID + "('vb');\" style=\"font-size:11px;padding-left:2px;\">VB.NET</a>";
				}
			}catch{}

			// --- XML ------------
			lblLink_XML.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">XML Structure</span>";
			try
			{
				// A "~" in the structure URL is replaced with ApplicationPath before mapping. A
				// URL without "~" is mapped as given.
				if (   	(StructureFileURL!="")
						&&
						System.IO.File.Exists(
											  		Server.MapPath(
																	StructureFileURL.Replace("~",ApplicationPath)
																	)
											 		)
						)
				{
					lblLink_XML.Text = "<a href=\"javascript:OpenCode" + CID + "('xml');\" style=\"font-size:11px;padding-left:2px;\">XML Structure</a>";
				}
			}catch{}

			// --- CSS ------------
			lblLink_CSS.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">CSS Style</span>";
			try
			{
				if (   	(CSSFileURL!="")
						&&
						System.IO.File.Exists(
											  		Server.MapPath(
																	CSSFileURL.Replace("~",ApplicationPath)
																	)
											 		)
						)
				{
					lblLink_CSS.Text = "<a href=\"javascript:OpenCode" + CID + "('css');\" style=\"font-size:11px;padding-left:2px;\">CSS Style</a>";
				}
			}catch{}


			// --- IMG ------------
			lblLink_IMG.Text = "<span style=\"font-size:11px;padding-left:2px;color:silver;\">Images</span>";
			try
			{
				// The images link is enabled only when the folder holds at least one file. If the
				// folder is missing, GetFiles throws, and the catch leaves the label disabled.
				if (   	(ImagesFolderURL!="")
						&&
						(System.IO.Directory.GetFiles(
											  		Server.MapPath(
																	ImagesFolderURL.Replace("~",ApplicationPath)
																	)
											 		).Length>0)
						)
				{
					lblLink_IMG.Text = "<a href=\"javascript:OpenCode" + CID + "('img');\" style=\"font-size:11px;padding-left:2px;\">Images</a>";
				}
			}catch{}

		}// end of Page_Load()

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs first so Page_Load is attached to Load before the base
		/// initialization continues.
		/// </summary>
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
