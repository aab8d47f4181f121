/*
 * Configures the menu control m1 with the default structure and style files and picks its
 * transition effect from the request value "T", with Barn as the default. It renders a list of all
 * effect names from a fixed XML list, marking the current one and turning each other name into a
 * link to a client-side function T. A code-samples control is then loaded and given m1's structure
 * and CSS URLs. Any failure in Page_Load goes to Error.RaiseError.
 */
#region

using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using SyleTo.WebControls;

#endregion

namespace SyleTo.Menu.Installation.Ex
{
	public class UC_Transitions : System.Web.UI.UserControl
	{
	  
		protected System.Web.UI.WebControls.PlaceHolder PH_Print_Version_Link;
		protected SyleTo.WebControls.DorroTia m1;
		public System.Web.UI.WebControls.PlaceHolder PH_ExampleCodes;
		protected System.Web.UI.WebControls.Label lblLinks;
		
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
		
		
		
		
		#region Web Form Designer generated code

		private void Page_Load(object sender, System.EventArgs e)
		{
		try{	
		
				// Put user code to initialize the page here
			if (Main.ApplicationPath == "") Main.Init();
			ApplicationPath = Main.ApplicationPath;

			// The print-version link is added only when a parameter was set on this control. Its
			// target is the application path joined with the parameter and URL-encoded, so "/App"
			// and "Ex/T.aspx" become "%2fApp%2fEx%2fT.aspx".
			if (PrintVersionLinkParameter != "")
			{
				SyleTo.Menu.Installation.Common.UC_PrintVersionLink PrintVersionLink = (SyleTo.Menu.Installation.Common.UC_PrintVersionLink) this.LoadControl(ApplicationPath + "/Common/UC_PrintVersionLink.ascx");
				PrintVersionLink.ID = "PL";
				PrintVersionLink.PrintVersionLinkParameter = Server.UrlEncode(ApplicationPath + "/" + PrintVersionLinkParameter);
				PH_Print_Version_Link.Controls.Add(PrintVersionLink);
			}


			m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
			m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";
			
			string strEffect = "";
			try 
			{ 
				// The Request indexer looks the key up across query string, form, cookies and
				// server variables. A missing or empty value falls back to Barn.
				strEffect = Request["T"]; 
				if ((strEffect == null) || (strEffect == "")) 
				{
					strEffect = "Barn";
				}
        				// The name is matched whatever its case. An unknown name throws, and m1
        				// keeps its current effect.
        				m1.TransitionEffect = (DorroTia.TransitionEffectValues) StringToEnum(typeof(DorroTia.TransitionEffectValues),strEffect);
			} catch {}

			// Enumerate TransitionEffect
			System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
			// These names serve only as display and link text. Choosing one changes the effect
			// only if StringToEnum finds a field of the same name in TransitionEffectValues.
			xDoc.LoadXml("\r\n\t\t\t\t\t<effects>\r\n\t\t\t\t\t<effect name=\"Barn\"/>\r\n\t\t\t\t\t<effect name=\"Blinds\"/>\r\n\t\t\t\t\t<effect name=\"Checkerboard\"/>\r\n\t\t\t\t\t<effect name=\"Fade\"/>\r\n\t\t\t\t\t<effect name=\"GradientWipe\"/>\r\n\t\t\t\t\t<effect name=\"Inset\"/>\r\n\t\t\t\t\t<effect name=\"Iris\"/>\r\n\t\t\t\t\t<effect name=\"Pixelate\"/>\r\n\t\t\t\t\t<effect name=\"RandomBars\"/>\r\n\t\t\t\t\t<effect name=\"RandomDissolve\"/>\r\n\t\t\t\t\t<effect name=\"Slide\"/>\r\n\t\t\t\t\t<effect name=\"Spiral\"/>\r\n\t\t\t\t\t<effect name=\"Stretch\"/>\r\n\t\t\t\t\t<effect name=\"Strips\"/>\r\n\t\t\t\t\t<effect name=\"Wheel\"/>\r\n\t\t\t\t\t<effect name=\"Zigzag\"/>\r\n\t\t\t\t\t</effects>");
			
			string strLinkData = "";
			string strEffectName = "";
			string strBackColor = "";
			string strPrefix = "";
			XmlNodeList nList = xDoc.DocumentElement.ChildNodes;
			for (int i = 0; i < nList.Count; i ++)
			{
				strPrefix = "<img src=\"" + ApplicationPath + "/Images/Arr.gif\" width=6 height=9>";
				strBackColor = "#eaeaea";
				strEffectName = nList.Item(i).Attributes.GetNamedItem("name").Value;
				// The names are compared without case, so T=fade marks the Fade row, which keeps
				// the arrow image and grey background and is shown as plain text. Every other row
				// gets a blank prefix, a white background and a link. A requested name not in this
				// list marks no row.
				if (strEffectName.ToLower() != strEffect.ToLower())
				{
					strPrefix = "&nbsp;";
					strBackColor = "white";
					strEffectName = "<a href=\"javascript:T('" + strEffectName + "');\">" + strEffectName + "</a>";					
				}
				strLinkData = strLinkData + "<tr><td>" + strPrefix + "</td><td bgcolor=" + strBackColor + ">" + strEffectName + "</td></tr>";
			}
			
			// The label receives raw table-row markup, one row per effect.
			lblLinks.Text = strLinkData;

			SyleTo.Menu.Installation.Common.UC_CodeSamples UCExampleCodes = (SyleTo.Menu.Installation.Common.UC_CodeSamples ) this.LoadControl(ApplicationPath + "/Common/UC_CodeSamples.ascx");
			UCExampleCodes.ID = "EC";

			// Copied from m1 after m1's URLs are assigned above, so the samples show the same
			// files the menu uses; moving this earlier would copy the previous values.
			UCExampleCodes.StructureFileURL = m1.StructureFileURL;
			UCExampleCodes.CSSFileURL = m1.CSSFileURL;
			UCExampleCodes.CodesFileName = "Ex_Transitions";

			PH_ExampleCodes.Controls.Add(UCExampleCodes);
		}
		catch (Exception ex) { SyleTo.Menu.Installation.Error.RaiseError(ex, System.Reflection.MethodBase.GetCurrentMethod(), ""); }
		}
		/// <summary>
		/// Returns the enum constant whose field name equals Value in any case, for example Barn for
		/// "barn". Any other text throws.
		/// </summary>
		private object StringToEnum(Type t, string Value)
		{
			// t - Enum Type, Value - The string
			foreach (System.Reflection.FieldInfo fi in t.GetFields())
				if (fi.Name.ToLower() == Value.ToLower())
					return fi.GetValue(null);
			// Reached when no field name of t matches; Page_Load's inner catch swallows this, and
			// the effect stays as it was.
			throw new Exception(string.Format("Can't convert {0} to {1}", Value, t.ToString()));
		}

		protected override void OnInit(System.EventArgs e)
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
