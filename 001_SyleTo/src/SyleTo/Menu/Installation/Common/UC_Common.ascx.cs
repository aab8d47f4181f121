namespace SyleTo.Menu.Installation.Common
{
	using System.Web.UI;

	/// <summary>
	/// The site's common area, shown by the frame (UC_Main) under the page content.
	/// </summary>
	public class UC_Common : System.Web.UI.UserControl
	{
	}
}
