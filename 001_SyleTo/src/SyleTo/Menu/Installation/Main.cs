/*
 * Holds the application path and production flag as static state shared by every page and control;
 * callers check ApplicationPath for "" and then call Init. Init takes the request's application
 * root and asks DefineTheServer whether Production.txt in the bin folder says true; if so, it
 * appends "/Menu". GetBinPath locates that folder and ReadFromTextFile reads the file. GetSubmitJS
 * emits the client navigation script using the stored path.
 */
using System;
using System.Web;
using System.Reflection;

namespace SyleTo.Menu.Installation
{
	/// <summary>
	/// Summary description for Main.
	/// </summary>
	public class Main
	{
		public Main()
		{
		}

		private static string _ApplicationPath ="";	
		public static string ApplicationPath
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
		
		
		private static bool _IsProductionServer=false;	
		public static bool IsProductionServer
		{
			get
			{
				return _IsProductionServer;
			}
			set
			{
				_IsProductionServer = value;
			}
		}
		
		public static void Init()
		{
			//follow the defined rules here

			string str = System.Web.HttpContext.Current.Request.ApplicationPath;
			// A root site reports "/", which becomes "" so that ApplicationPath + "/Common/..."
			// does not start with "//". On production, "" gives "/Menu" and "/Site" gives
			// "/Site/Menu".
			if(str=="/")str="";

			DefineTheServer();
			if(IsProductionServer)
			{
                str += "/Menu"; 
			}
			
            ApplicationPath = str;
        }


		/// <summary>
		/// Any failure, a missing file, or text that bool.Parse rejects leaves IsProductionServer
		/// as it was, false by default.
		/// </summary>
		public static void DefineTheServer()
		{
			string binDir="";
			string ret="";
			
			try
			{
				binDir = GetBinPath();
				ret = ReadFromTextFile( binDir + @"/Production.txt");
				if(ret != "")IsProductionServer = bool.Parse(ret);
				
			}
			catch
			{}
			

		}
		
		/// <summary>
		/// Tries three places in turn: the executing assembly's directory, the same path with "\\"
		/// in front, then a walk up from the request's folder for bin\&lt;assembly&gt;.dll, at most
		/// 100 levels. Substring(6) drops the scheme prefix that GetDirectoryName leaves on the
		/// CodeBase URI. Returns "" if nothing matches or a step throws, for example when no
		/// backslash is left to cut at.
		/// </summary>
		private static string GetBinPath()
		{
			string p = "";

			string binDir="";
			byte b=0;
			string assName="";


			try
			{
				//try the local folder of the assembly
				binDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase).Substring(6);
				if(System.IO.Directory.Exists(binDir))
				{
					p=binDir;
					return p;
				}
				//try the same folder as a network path
				binDir = @"\\" + binDir;
				if(System.IO.Directory.Exists(binDir))
				{
					p=binDir;
					return p;
				}

				//try to search for the path the /bin/.dll
				binDir = System.Web.HttpContext.Current.Request.MapPath(".");
				assName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".dll";

				do
				{
					if(System.IO.Directory.Exists(binDir + @"\bin"))
					{
						if(System.IO.File.Exists(binDir + @"\bin\" + assName))
						{
							p=binDir + @"\bin";
							return p;
						}
					}
					binDir = binDir.Substring(0,binDir.LastIndexOf("\\"));
					b++;
				}while(b<100);

			}
			catch
			{

			}
			return p;
		}
		public static string ReadFromTextFile(string FileWithPath)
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
		/// The script's Page function opens http ids in a window and sends "ST_" ids to
		/// StylesLibrary.aspx. Any other id has its first "_" turned into "/", with ".aspx" added
		/// before any "#", so "Ex_OpenClose#top" becomes AppPath + "/Ex/OpenClose.aspx#top". It
		/// renames the __VIEWSTATE field and posts the form there. Ids of three characters or fewer
		/// do nothing.
		/// </summary>
		public static string GetSubmitJS()
		{
			string s = 
				"\r\n<script type=\"text/javascript\">" + 
				"\r\n<!--" + 
				"\r\nvar AppPath='';try{AppPath='$ApplicationPath$'}catch(e){}" +
				"\r\nfunction Page(ItemID,target){" +
				"\r\n\ttry{" +
				"\r\n\t\tif(ItemID.length>3){" +
				"\r\n\t\t\tvar act='';" +
				"\r\n\t\t\tvar anc='';" +
				"\r\n\t\t\tif(ItemID.indexOf('http://')==0){" +
				"\r\n\t\t\t\tvar x;" +
				"\r\n\t\t\t\tx=open(ItemID,target);" +
				"\r\n\t\t\t\treturn;" +
				"\r\n\t\t\t}" +
 
				"\r\n\r\n\t\t\tif(ItemID.indexOf('ST_')==0){//Style from the Styles Library" +
				"\r\n\t\t\t\tact=AppPath+'/Ex/StylesLibrary.aspx?ST='+ItemID.substring(3,ItemID.length);" +
				"\r\n\t\t\t}" +

				"\r\n\t\t\telse{//another page" +
				"\r\n\t\t\t\tact=AppPath+'/'+ItemID.replace('_','/');" +
				"\r\n\t\t\t\tif(act.lastIndexOf('#')>-1){" +
				"\r\n\t\t\t\t\tanc=act.substring(act.lastIndexOf('#'),act.length);" +
				"\r\n\t\t\t\t\tact=act.substring(0,act.lastIndexOf('#'))+'.aspx'+anc;" +
				"\r\n\t\t\t\t}" +
				"\r\n\t\t\t\telse{" +
				"\r\n\t\t\t\t\tact=AppPath+'/'+ItemID.replace('_','/')+'.aspx';" +
				"\r\n\t\t\t\t}" +
				"\r\n\t\t\t}" +

				"\r\n\r\n\t\t\tdocument.forms[0].action = act;" +
				"\r\n\t\t\tdocument.forms[0].__VIEWSTATE.name = 'NOVIEWSTATE';" +
				"\r\n\t\t\t__doPostBack(document.forms[0].id,null);" +
				"\r\n\t\t}" +
				"\r\n\t}catch(e){}" +
				"\r\n}" +
				"\r\n" +
				"\r\nfunction Nav(ComponentID,ItemID){" +
				"\r\n\tPage(ItemID);" +
				"\r\n}" +
				"\r\n// -->" +
				"\r\n</script>";

			// Uses whatever ApplicationPath holds at the time of the call, so Init must run first.
			s= s.Replace("$ApplicationPath$",ApplicationPath);
			return s;
		}
	}
}
