using System;
using System.Web.UI;
using SyleTo.WebControls;

namespace Samples
{
	public class Ex_Default : Page
	{
		protected DorroTia m1;

		private void Page_Load(object sender, EventArgs e)
		{
			// "" for a site at the server's root, else "/AppName"
			string ApplicationPath = (Request.ApplicationPath == "/") ? "" : Request.ApplicationPath;

			// the menu's items and its look
			m1.StructureFileURL = ApplicationPath + "/Structures/Ex_Default.xml";
			m1.CSSFileURL = ApplicationPath + "/Styles/Ex_Default.CSS";
		}

		override protected void OnInit(EventArgs e)
		{
			this.Load += new EventHandler(this.Page_Load);
			base.OnInit(e);
		}
	}
}
