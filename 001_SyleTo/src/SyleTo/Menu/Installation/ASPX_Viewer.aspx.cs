/*
 * Serves the file or folder named by the PF query value. A path ending in "*.*" lists that
 * folder's gif, jpg and jpeg files as a thumbnail table. Any other path is read as text and passed
 * to CHighlighter, with the format chosen from its extension. Page_Load resolves the path and
 * checks it with IsInsideFolder, then builds an XML list of images for GetImages. GetImages sizes
 * each image through GetImageSize, which uses GetStreamFromURL for http or https sources. Every
 * failure or empty result ends in the same "Data Not Found!" text.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Reflection;

using System.Net;

using SyleTo.WebControls.Common;

using System.Xml;

namespace SyleTo.Menu.Installation
{
	/// <summary>
	/// Summary description for ASPX_Viewer.
	/// </summary>
	public class ASPX_Viewer : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.PlaceHolder PH_Main;

		private string _ApplicationPath="";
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
	
		private void Page_Load(object sender, System.EventArgs e)
		{			
			string FileName	="";
			string FileExt	="";
			Table tbl		=null;
			string[] Files=null;
			string TxtFile="";
	
			try
			{


				// Main keeps the application path in a static field, so Init runs only while that
				// field is still empty; later requests reuse the stored value.
				if(Main.ApplicationPath=="")Main.Init();
				ApplicationPath = Main.ApplicationPath;


				string FilePath="";
				object pf=Request.QueryString["PF"];
				if(pf!=null){FilePath = pf.ToString();}
				if (FilePath!="")
				{
					// The extension is the text after the last dot, lowercased. With no dot,
					// LastIndexOf gives -1, so the whole path becomes the extension, and a name
					// like "readme" later fails the format lookup.
					FileExt = FilePath.Substring(FilePath.LastIndexOf(".")+1).ToLower();

					if(FileExt == "*")
					{
						//get files in the folder
						XmlDocument xDocFiles=new XmlDocument();
						xDocFiles.InnerXml="<Files/>";
						XmlNode xNodeFiles=xDocFiles.DocumentElement;

						xDocFiles.InnerXml="<Files/>";
						xNodeFiles = xDocFiles.DocumentElement;

						string FolderPath = System.Web.HttpContext.Current.Request.MapPath(FilePath.Replace("*.*",""));
						// The mapped folder must lie inside the application's physical root;
						// otherwise the page shows the not-found text and stops before listing the
						// directory.
						if(!IsInsideFolder(FolderPath, Request.PhysicalApplicationPath))
						{
							PH_Main.Controls.Clear();
							PH_Main.Controls.Add(new LiteralControl("Data Not Found!"));
							return;
						}

						Files = System.IO.Directory.GetFiles(FolderPath);
						foreach (string s in Files) 
						{
							FileName = s.Substring(s.LastIndexOf(System.IO.Path.DirectorySeparatorChar)+1);
							FileExt = FileName.Substring(FileName.LastIndexOf(".")+1).ToLower();
							if(FileExt == "gif" || FileExt == "jpg"|| FileExt == "jpeg")
							{
								XmlElement xe = xDocFiles.CreateElement("file");
								XmlAttribute xa = xDocFiles.CreateAttribute("id");
								// Only matching files are appended, so ids run 1, 2, 3 with no
								// gaps; GetImages relies on this to find each cell's image by id.
								xa.Value = (xNodeFiles.ChildNodes.Count+1).ToString();
								xe.Attributes.Append(xa);
								xa = xDocFiles.CreateAttribute("key");
								xa.Value = FileName;
								xe.Attributes.Append(xa);
								xa = xDocFiles.CreateAttribute("val");
								xa.Value = FilePath.Replace("*.*","")+FileName;
								xe.Attributes.Append(xa);
							
								xNodeFiles.AppendChild(xe);
							}								
						}
						tbl = GetImages(xDocFiles);
						PH_Main.Controls.Add(tbl);	
						return;
					}

	
					string BaseFolder = Request.PhysicalApplicationPath;
					// Source files are looked up under Ex/Codes beneath the application path and
					// must stay inside that folder. Every other extension is resolved as given and
					// must stay inside the application root.
					if(FileExt == "aspx" || FileExt == "cs" || FileExt == "vb")
					{
						FilePath = ApplicationPath + "/Ex/Codes/" + FilePath;
						BaseFolder = Server.MapPath(ApplicationPath + "/Ex/Codes/");
					}


					string MappedPath = Server.MapPath(FilePath);
					if(IsInsideFolder(MappedPath, BaseFolder))
					{
						// A path outside the base folder is never read, so TxtFile stays empty and
						// control falls through to the not-found text; an empty file ends the same
						// way.
						TxtFile = ReadFromTextFile(MappedPath);
					}
					if(TxtFile !="")
					{
						// StringToEnum throws when no format name equals the lowercase extension,
						// and the catch below turns that into the not-found text.
						TxtFile = CHighlighter.Highlight(TxtFile,(CHighlighter.HighlightFormatValues)StringToEnum(typeof(CHighlighter.HighlightFormatValues),FileExt));
						PH_Main.Controls.Add(new LiteralControl(TxtFile));
						return;
					}
				}
		
			}
			catch
			{
				// a file without a highlight format, or a path that cannot be mapped: no data
			}

			PH_Main.Controls.Clear();
			PH_Main.Controls.Add(new LiteralControl("Data Not Found!"));
			return;

		}	

	
		/// <summary>
		/// Lays the images out four per row and looks up each cell's file by id; cells past the
		/// last image hold a non-breaking space. With 9 images, Ceiling(9/4.0) gives 3 rows of 4
		/// cells, and the last three cells are blank. With no images the table has no rows.
		/// </summary>
		private Table GetImages(XmlDocument Files)
		{
            Table tbl = new Table();

			string imgSRC="";
			string imgName="";
			int iCols=4;
			int iRows = 0;

			XmlNode xRoot = Files.DocumentElement;
			XmlNode xNdNode = null;
		
			double x = 0;

			x = System.Math.Ceiling((double)xRoot.ChildNodes.Count/(double)iCols);			
			
			iRows = int.Parse(x.ToString());
			
			tbl.Attributes.Add("border","0");
			tbl.Attributes.Add("cellpadding","4");
			tbl.Attributes.Add("cellspacing","0");
			tbl.Attributes.Add("width","100%");
			
			for(int i=1;i<= iRows;i++)
			{
				TableRow tr = new TableRow();
				for(int j =1;j<= iCols;j++)
				{
					TableCell td = new TableCell();
					td.Attributes.Add("style","width:"+(100/iCols).ToString()+"%");
					td.Attributes.Add("align","center");

					// Cell position maps to id (i-1)*4+j, so row 2, column 3 asks for id 7.
					xNdNode = Files.SelectSingleNode("//file[@id="+((i-1)*iCols+j).ToString()+"]");
					if(xNdNode != null)
					{
					
						imgSRC = xNdNode.Attributes["val"].Value;
						imgName = xNdNode.Attributes["key"].Value;
					
						//image and label
						string str = "";
						str +="<table border=0 cellpadding=2 cellspacing=0>";//image and text

						//image
						int w = 18;
						int h = 18;
                        try
                        {
                            GetImageSize(imgSRC, out w, out h);

                            //scale down if necessary
                            int maxSide = 74;
                            int maxDim = 74;
                            // Divides both sides by the larger ratio to fit 74 by 74 and keep the
                            // shape: 200 by 100 gives ratios 2.70 and 1.35, so the result is 74 by
                            // 37, truncated to whole pixels.
                            if (w > maxSide || h > maxDim)
                            {
                                double hS = (double)w / (double)maxSide;
                                double hV = (double)h / (double)maxDim;
                                double maxFactor = Math.Max(hS, hV);
                                w = (int)(w / maxFactor);
                                h = (int)(h / maxFactor);
                            }
                        }
                        catch
                        { }

                        str += "<tr><td align=center style=\"border:solid 1px gray;width:80px;height:80px;background-color:#efefef;\"><img src=\"" + imgSRC + "\" border=0 width=" + w.ToString() + " height=" + h.ToString() + "></td></tr>";

						str +="</table>";
						td.Controls.Add(new LiteralControl(str));					
						td.Controls.Add(new LiteralControl("<span class=imglbl>" + imgName + "</span>"));
					}
					else
					{
						td.Controls.Add(new LiteralControl("&nbsp;"));
					}
				
					tr.Cells.Add(td);	
				}
				tbl.Rows.Add(tr);	
			}
			return tbl;
		}

		/// <summary>
		/// Opens the image from an http or https URL or from the mapped virtual path, and always
		/// disposes it. If reading Width or Height throws, it returns 18 by 18; errors while
		/// opening reach the caller.
		/// </summary>
		private void GetImageSize(string ImgURL,out int Width, out int Height)
		{
			System.Drawing.Image image=null;
			System.IO.Stream st=null;

			if(ImgURL.ToLower().IndexOf("http://")==0 || ImgURL.ToLower().IndexOf("https://")==0)
			{
				st = GetStreamFromURL(ImgURL);
				using(st) image = System.Drawing.Image.FromStream(st);
			}
			else
			{
				st = new System.IO.FileStream(System.Web.HttpContext.Current.Request.MapPath(ImgURL), System.IO.FileMode.Open,System.IO.FileAccess.Read, System.IO.FileShare.Read);
				using(st) image = System.Drawing.Image.FromStream(st);
			}

			try
			{
				Width	= image.Width;
				Height	= image.Height;
			}
			catch
			{
				Width	= 18;
				Height	= 18;
			}
			finally
			{
				image.Dispose();
			}
		}

		/// <summary>
		/// Waits at most 5000 ms for the response and returns its stream open; GetImageSize closes
		/// it with its using block.
		/// </summary>
		private System.IO.Stream GetStreamFromURL(string URL)
		{			
			WebRequest req;	
			System.IO.Stream st=null;

			req = WebRequest.Create(URL);
			req.Timeout = 5000; //5 seconds

			st = req.GetResponse().GetResponseStream();

			return st;
	
		}
	
	
	
		/// <summary>
		/// Returns the whole file, or "" on any failure, so a missing file and an empty file look
		/// the same to Page_Load.
		/// </summary>
		private string ReadFromTextFile(string FileWithPath)
		{
			string ret="";
		
			try
			{
			
				System.IO.FileStream FS = new System.IO.FileStream(FileWithPath,System.IO.FileMode.Open,
					System.IO.FileAccess.Read,System.IO.FileShare.Read);

				System.IO.StreamReader SR = new System.IO.StreamReader(FS);
			
				ret = SR.ReadToEnd();
				SR.Close();
				FS.Close();
			
			}
			catch 
			{

			}
		
		
			return ret;
		}
		/// <summary>
		/// Both paths pass through GetFullPath, so ".." segments are resolved before comparing. The
		/// root always gets a trailing separator, so "C:\site" does not contain "C:\site2\a.txt".
		/// The checked path gets one only if it is an existing directory, so the base folder itself
		/// counts as inside. Case is ignored.
		/// </summary>
		private static bool IsInsideFolder(string FullPath, string BaseFolder)
		{
			string root = System.IO.Path.GetFullPath(BaseFolder);
			if(!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
			{
				root += System.IO.Path.DirectorySeparatorChar;
			}
			string full = System.IO.Path.GetFullPath(FullPath);
			if(!full.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) && System.IO.Directory.Exists(full))
			{
				full += System.IO.Path.DirectorySeparatorChar;
			}
			return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Returns the value of the first field whose name equals Value exactly, case included, and
		/// throws when none does.
		/// </summary>
		private object StringToEnum(System.Type t, string Value)
		{
			FieldInfo[] fields = t.GetFields();
			for(int i = 0; i < fields.Length; i++)
			{
			
				if(fields[i].Name == Value)return fields[i].GetValue(null);
		
			}
		
			throw new System.Exception(string.Format("Can't convert {0} to {1}", Value, t.ToString()));	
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
