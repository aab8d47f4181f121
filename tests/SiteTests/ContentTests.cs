/*
 * Checks every side-menu content page in the site shared through the "site" collection. For each
 * id, the test posts to its page, checks the heading and the side-menu entry, follows the page's
 * print link, and checks that Print.aspx shows the same heading without the frame.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SiteTests
{
    /// <summary>
    /// Classes in the "site" collection share one Site and run one after another, not in parallel.
    /// </summary>
    [Collection("site")]
    public class ContentTests
    {
        private readonly Site site;
        public ContentTests(Site site) { this.site = site; }

        /// <summary>
        /// A side-menu item opens its page as Page() does (a post to the id's path); the page shows
        /// its heading in the frame, whose side menu holds the item, and its print link shows the
        /// control alone in Print.aspx.
        /// </summary>
        [Theory]
        [InlineData("Info_Overview", "Overview")]
        [InlineData("Info_Contents", "Contents")]
        [InlineData("Info_Features", "Features")]
        [InlineData("Info_History", "Version History")]
        [InlineData("Info_Immediate", "Immediate Use")]
        [InlineData("Info_Limitations", "Trial Version Limitations")]
        [InlineData("Info_LicTypes", "License Types")]
        [InlineData("Info_LicKey", "License Key")]
        [InlineData("Info_Terms", "Terms of Use")]
        [InlineData("Info_UpgrPolicy", "Upgrade Policy")]
        [InlineData("Ref_CSSStyle", "CSS Style")]
        [InlineData("Ref_Custom", "Customization")]
        [InlineData("Ref_Deploy", "Deployment")]
        [InlineData("Ref_Properties", "Properties")]
        [InlineData("Ref_SourceCode", "Source Code")]
        [InlineData("Ref_Structure", "Structure File")]
        [InlineData("Ref_SysReq", "System Requirements")]
        [InlineData("Support_Contacts", "Contact Us")]
        [InlineData("Support_FAQs", "Frequently Asked Questions")]
        public void SideMenuItemOpensItsPageWhichPrints(string id, string heading)
        {
            // An id splits into folder and page name: "Ref_Deploy" becomes "Ref" and "Deploy", so
            // the page posted to is "Ref/Deploy.aspx".
            string[] part = id.Split('_');
            var postBack = new Dictionary<string, string> { { "__EVENTTARGET", "Form1" }, { "__EVENTARGUMENT", "" }, { "NOVIEWSTATE", "" } };
            Site.Answer page = site.Post(part[0] + "/" + part[1] + ".aspx", postBack);
            Assert.Equal(200, page.Status);
            Assert.Contains("<h1>" + heading + "</h1>", page.Body);
            // The quoted id appears in the side menu's Nav call, so finding it shows the page was
            // drawn inside the frame.
            Assert.Contains("'" + id + "'", page.Body);

            // The capture leaves out the leading "/" because BaseUrl already ends with one, so the
            // link can be passed straight to Get.
            string link = Regex.Match(page.Body, "href=\"/(Print\\.aspx\\?UC=[^\"]*)\"").Groups[1].Value;
            // The lowercase %2f matches Server.UrlEncode's output for ApplicationPath + "/" + the
            // control path.
            Assert.Equal("Print.aspx?UC=%2f" + part[0] + "%2fUC_" + part[1] + ".ascx", link);
            Site.Answer print = site.Get(link);
            Assert.Contains("<h1>" + heading + "</h1>", print.Body);
            // The print page holds the content control alone, so no side-menu entry may appear in
            // it.
            Assert.DoesNotContain("'" + id + "'", print.Body);
        }
    }
}
