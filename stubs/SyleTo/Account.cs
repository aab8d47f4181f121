// Stand-in for the hosting web site's sign-in (assembly "SyleTo"), which UC_Main calls by
// reflection on the production server: a request is signed in when it carries the sign-in cookie.
using System.Web;

namespace SyleTo.WebSite.Account
{
    public class Account
    {
        public const string CookieName = "SyleToSignIn";

        public bool IsAuthenticated { get; private set; }

        public void Authenticate()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[CookieName];
            IsAuthenticated = cookie != null && cookie.Value != "";
        }
    }
}
