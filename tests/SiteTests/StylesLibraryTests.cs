/*
 * Checks the styles library page Ex/StylesLibrary.aspx in two ways: by reading raw page bodies and
 * by driving the shared browser of the "site" collection fixture. Marked pulls the chosen
 * version's name from the highlighted list cell. MenuRule reads the expected .dmMenu rule from
 * that version's CSS file on disk. Together they let each test compare what the page renders with
 * the files the site holds, without hard-coding which version is chosen by default.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace SiteTests
{
    [Collection("site")]
    public class StylesLibraryTests
    {
        private readonly Site site;
        public StylesLibraryTests(Site site) { this.site = site; }

        private string Page(string query) { return site.Get("Ex/StylesLibrary.aspx" + query).Body; }

        // The version that the list marks as chosen.
        private static string Marked(string body)
        {
            // The bgcolor value may appear quoted or unquoted, and group 1 captures the word
            // inside the small tag of that cell.
            return Regex.Match(body, "bgcolor=\"?#eaeaea\"?><small>(\\w+)</small>").Groups[1].Value;
        }

        // The .dmMenu rule of a version's CSS file, less its leading "." (the control puts its prefix there).
        private string MenuRule(string version, string orientation)
        {
            // Reads Root/Styles/StylesLibrary/{version}/CSSFile_{orientation}.CSS, so classic/Blue
            // and Horizontal gives classic/Blue/CSSFile_Horizontal.CSS. First throws if no line
            // starts with ".dmMenu ", and Substring(1) drops only the dot.
            return File.ReadAllLines(Path.Combine(site.Root, "Styles", "StylesLibrary", version, "CSSFile_" + orientation + ".CSS"))
                .First(l => l.StartsWith(".dmMenu ")).Substring(1);
        }

        [Fact]
        public void StyleShowsBothMenusFromTheChosenVersionAndListsItsVersions()
        {
            string body = Page("?ST=Classic");
            // The Classic list is taken to hold Blue and Green: a marked Blue makes the other
            // Green, and any other marked name makes it Blue.
            string marked = Marked(body), other = marked == "Blue" ? "Green" : "Blue";
            Assert.Contains("<h2>" + marked + "</h2>", body);
            Assert.Contains(MenuRule("classic/" + marked, "Horizontal"), body);
            Assert.Contains(MenuRule("classic/" + marked, "Vertical"), body);
            // The unmarked version must appear as a link using lowercase ST_classic and SV=1.
            Assert.Contains("<a href=\"javascript:Page('ST_classic&SV=1');\"><small>" + other + "</small></a>", body);
        }

        [Fact]
        public void SideMenuStyleAndVersionLinkShowThatVersion()
        {
            IWebDriver b = site.Browser;
            var wait = new WebDriverWait(b, System.TimeSpan.FromSeconds(60));
            // Each click reloads the page, so an element found mid-wait can go stale; ignoring
            // that exception makes Until retry instead of failing.
            wait.IgnoreExceptionTypes(typeof(StaleElementReferenceException));
            b.Navigate().GoToUrl(site.BaseUrl + "Ex/StylesLibrary.aspx");
            // The side menu link carries 'ST_Classic' with a capital C, unlike the lowercase
            // version links that the next wait looks for.
            b.FindElement(By.XPath("//a[contains(@href,\"'ST_Classic'\")]")).Click();
            IWebElement link = wait.Until(d => d.FindElement(By.CssSelector("a[href^=\"javascript:Page('ST_classic&SV=\"]")));
            string other = link.Text;
            link.Click();
            // Waiting for the heading to equal the clicked name proves the new page has loaded
            // before PageSource is read.
            wait.Until(d => d.FindElement(By.TagName("h2")).Text == other);
            Assert.Contains(MenuRule("classic/" + other, "Horizontal"), b.PageSource);
            Assert.Equal(other, Marked(b.PageSource));
        }

        [Fact]
        public void VersionNumberIsHeldWithinTheList()
        {
            // An SV above the list gives the same version as SV=1, and a negative SV gives the
            // same version as no SV at all.
            Assert.Equal(Marked(Page("?ST=Classic&SV=1")), Marked(Page("?ST=Classic&SV=9")));
            Assert.Equal(Marked(Page("?ST=Classic")), Marked(Page("?ST=Classic&SV=-5")));
        }

        [Fact]
        public void NewListsOnlyTheVersionsMarkedNew()
        {
            string body = Page("?ST=new");
            // The "new" style marks its heading with NEW! and lists only Aqua, leaving out the
            // Classic versions.
            Assert.Contains("<h2>Aqua&nbsp;<font color=red>NEW!</font></h2>", body);
            Assert.Equal("Aqua", Marked(body));
            Assert.DoesNotContain("<small>Blue</small>", body);
            Assert.DoesNotContain("<small>Green</small>", body);
        }

        [Fact]
        public void ItemOverCustomizationVersionCarriesTheNoteAndTheSetting()
        {
            string glass = Page("?ST=Glass"), classic = Page("?ST=Classic");
            Assert.Contains("ItemOverCustomization</a> property.", glass);
            // Exactly two occurrences are required, not just one.
            Assert.Equal(2, Regex.Matches(glass, "ioc=true;").Count);
            Assert.DoesNotContain("ItemOverCustomization</a>", classic);
            Assert.DoesNotContain("ioc=true;", classic);
        }

        [Fact]
        public void NoOrUnknownStyleShowsTheLibraryView()
        {
            // An empty query and an unknown style both fall back to the library view, where no
            // version cell is highlighted.
            foreach (string query in new[] { "", "?ST=nosuch" })
            {
                string body = Page(query);
                Assert.Contains("Choose a style from the menu on the left", body);
                Assert.DoesNotContain("#eaeaea", body);
            }
        }
    }
}
