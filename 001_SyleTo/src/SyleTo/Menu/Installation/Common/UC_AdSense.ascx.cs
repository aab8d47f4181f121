// Stand-in for the ad service: the site's ad slot shows a plain placeholder box, and no ad
// script is loaded.
namespace SyleTo.Menu.Installation.Common
{
	/// <summary>
	/// The ad slot that the content controls load on the production server.
	/// </summary>
	public class UC_AdSense : System.Web.UI.UserControl
	{
	}
}
