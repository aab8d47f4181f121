/*
 * Shows one library style with all of its versions. Page_Load lists version folders, either under
 * the style named by ST or, when ST is "new", from NewFoldersReader. It picks one version by the
 * SV index and builds the virtual stylePath from the style and version folder names. It then
 * renders a link row per version, checks marker files in the chosen folder, configures m1 and m2
 * with that folder's CSS and arrows, and adds two UC_CodeSamples controls. Any exception ends in
 * Error.RaiseError.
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
	///		Summary description for UC_StylesLibraryViewer.
	/// </summary>
	public class UC_StylesLibraryViewer : System.Web.UI.UserControl
	{
		#region Web Form Designer variables

		private string _ApplicationPath = "";
		private string _ST = "";
		private string _SV = "";
		private string _StyleName = "";
		private string _StyleIsNew = "";
		protected DorroTia m1;
		protected DorroTia m2;
		public System.Web.UI.WebControls.PlaceHolder PH_ExampleCodes;
		protected System.Web.UI.WebControls.Label lblLinks;
		protected System.Web.UI.WebControls.Label lblItemOverCustomization;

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

		/// <summary>
		/// Set by the host page before this control joins the page, already lowercased there. "new"
		/// selects the new-styles search; any other value is a folder name under
		/// /Styles/StylesLibrary/.
		/// </summary>
		public string ST
		{
			get
			{
				return _ST;
			}
			set
			{
				_ST						= value;
			}
		}

		/// <summary>
		/// Version index as text. Empty means version 0, and non-numeric text also falls back to 0.
		/// </summary>
		public string SV
		{
			get
			{
				return _SV;
			}
			set
			{
				_SV						= value;
			}
		}

		/// <summary>
		/// Last segment of stylePath, which is the name of the chosen version folder.
		/// </summary>
		public string StyleName
		{
			get
			{
				return _StyleName;
			}
			set
			{
				_StyleName				= value;
			}
		}

		/// <summary>
		/// Holds an HTML fragment once New.txt is found in the chosen folder; otherwise it stays
		/// empty.
		/// </summary>
		public string StyleIsNew
		{
			get
			{
				return _StyleIsNew;
			}
			set
			{
				_StyleIsNew				= value;
			}
		}

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(Main.ApplicationPath == "") Main.Init();
				ApplicationPath			= Main.ApplicationPath;

				string stylePath		= "";
                
				// In the normal branch, GetDirectories on the mapped library folder plus ST lists
				// that style's version folders. For example, ST "blue" lists every folder under
				// StylesLibrary\blue.
				string[] styles			= null;

				// PATH

				if(ST == "new")
				{
					// RECURSIVE SEARCH IN SUB-FOLDERS FOR NEW FILES
					SyleTo.Menu.Installation.NewFoldersReader nfr			= new SyleTo.Menu.Installation.NewFoldersReader();
					nfr.StartFolder												= Server.MapPath(ApplicationPath + "/Styles/StylesLibrary/");
					nfr.Init();
					// The reader is given StartFolder, initialised, then asked for its folders.
					// Each entry is later split at the directory separator, just like a
					// GetDirectories result.
					styles														= (string[])nfr.GetNewFolders().ToArray(typeof (string));
				}
				else
				{
					// NORMAL SEARCH 
					styles														= System.IO.Directory.GetDirectories(Server.MapPath(ApplicationPath + "/Styles/StylesLibrary/") + ST);
				}

				// PAGE VERSION 
				int selectedVersion		= 0;
				if(SV != "")
				{
					try
					{
						// Clamps the index into 0..Length-1. With 3 versions, SV "7" becomes 2 and
						// "-1" becomes 0; text that is not a number makes int.Parse throw, and the
						// index falls back to 0.
						selectedVersion		= int.Parse(SV);
						if(selectedVersion > styles.Length - 1) selectedVersion = styles.Length - 1;
						if(selectedVersion < 0) selectedVersion = 0;
					}
					catch
					{
						selectedVersion			= 0;
					}
				}
				// 

				string style			= "";
				if(ST == "new")
				{
					// For new styles, the style name is the parent of the version folder.
					// "...\StylesLibrary\blue\v2" is cut to "...\StylesLibrary\blue" and then to
					// "blue".
					style				= styles[selectedVersion].Substring(0, styles[selectedVersion].LastIndexOf(System.IO.Path.DirectorySeparatorChar));
					style				= style.Substring(style.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				}
				else
				{
					style				= ST;
				}


				// Virtual path of the chosen version, for example
				// "/App/Styles/StylesLibrary/blue/v2". An empty styles array makes index 0 out of
				// range here or just above, which ends in the catch.
				stylePath				= ApplicationPath +  "/Styles/StylesLibrary/" + style + "/" + styles[selectedVersion].Substring(styles[selectedVersion].LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
				// Takes the text after the last "/", so the example gives "v2".
				StyleName				= stylePath.Substring(stylePath.LastIndexOf("/") + 1);

				// LINKS

				string p				= "";
				string sub				= "";
				string col				= "";
				string qmark = "";

				// Builds one table row per version. The selected row gets the arrow image, a grey
				// background and plain text. Every other row gets a blank cell, a white background
				// and a Page(...) link that keeps ST and sets SV to that row's index.
				for(int i=0; i<styles.Length; i++)
				{
					qmark				= "<img src=\"" + ApplicationPath + "/Images/Arr.gif\" width=6 height=9>";
					col					= "#eaeaea";
					sub					= "<small>" + styles[i].Substring(styles[i].LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1) + "</small>";
					if(i != selectedVersion)
					{
						qmark				= "&nbsp;";
						col					= "white";
                        sub					= "<a href=\"javascript:Page('ST_" + ST + "&SV=" + i.ToString() + "');\">" + sub + "</a>";
					}

					p = p + "<tr><td>" + qmark + "</td><td bgcolor=" + col + ">" + sub + "</td></tr>";
				}
				// Label.Text is written without HTML encoding, so the concatenated rows render as
				// table markup.
				lblLinks.Text			= p;
				// 

				// ITEM OVER
				bool itemOver			= false;
				// ItemOverCustomization.txt acts as a marker file. Its presence turns on
				// ItemOverCustomization for both m1 and m2 and adds the note shown below.
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/ItemOverCustomization.txt"))) itemOver = true;
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/New.txt"))) StyleIsNew = "&nbsp;<font color=red>NEW!</font>";
				// 

				// H : DorroTia1
				this.m1.TransitionEffect= DorroTia.TransitionEffectValues.None;
				this.m1.StructureFileURL=  ApplicationPath + "/Structures/Ex_StylesLibrary.xml";
				this.m1.ImagesFolderURL = stylePath;
				this.m1.CSSFileURL=  stylePath + "/CSSFile_Horizontal.CSS";
				// Arrow names are set only when the file exists in the version folder. A style
				// without arrow images leaves ArrowFileName unassigned.
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/Arrow.gif"))) this.m1.ArrowFileName = "Arrow.gif";
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/ArrowOver.gif"))) this.m1.ArrowOverFileName = "ArrowOver.gif";
				if(itemOver) this.m1.ItemOverCustomization = true;
				// 

				// V : DorroTia2
				this.m2.Orientation = DorroTia.OrientationValues.Vertical;
				this.m2.TransitionEffect= DorroTia.TransitionEffectValues.None;
				this.m2.StructureFileURL=  ApplicationPath + "/Structures/Ex_StylesLibrary.xml";
				this.m2.ImagesFolderURL = stylePath;
				this.m2.CSSFileURL=  stylePath + "/CSSFile_Vertical.CSS";
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/Arrow.gif"))) this.m2.ArrowFileName = "Arrow.gif";
				if(System.IO.File.Exists(Server.MapPath(stylePath + "/ArrowOver.gif"))) this.m2.ArrowOverFileName = "ArrowOver.gif";
				if(itemOver) this.m2.ItemOverCustomization = true;
				// 

				// INFO
				if(itemOver) lblItemOverCustomization.Text = "<br><br><font color=red><B>Note</B></font>.This style uses the <a class=Prop href=\"" + ApplicationPath + "/Ref/Properties.aspx#ItemOverCustomization\" onclick=\"Page('Ref_Properties#ItemOverCustomization');return false;\">ItemOverCustomization</a> property.";

				// CODE SAMPLES
				// H
				UC_CodeSamples ucCSH					= (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				// Only the image folder and the CSS URL are copied into these samples.
				// StructureFileURL and CodesFileName are not set here, unlike in the other example
				// controls.
				ucCSH.ID								= "CSH";
				ucCSH.Title								= "Code Samples (Horizontal Menu):";
				// Properties
				ucCSH.ImagesFolderURL					= m1.ImagesFolderURL;
				ucCSH.CSSFileURL						= m1.CSSFileURL;
				// 
				PH_ExampleCodes.Controls.Add(ucCSH);
				
				PH_ExampleCodes.Controls.Add(new LiteralControl("<br>"));
				
				// V
				UC_CodeSamples ucCSV					= (UC_CodeSamples)this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
				ucCSV.ID								= "CSV";
				ucCSV.Title								= "Code Samples (Vertical Menu):";
				// Properties
				ucCSV.ImagesFolderURL					= m2.ImagesFolderURL;
				ucCSV.CSSFileURL						= m2.CSSFileURL;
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
