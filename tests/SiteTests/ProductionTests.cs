/*
 * Lays out the site in its production form by running layout-production.sh on the copied root with
 * the built SyleTo.dll, before the server starts. The application is then served under /Menu. The
 * tests check the signed-out and signed-in frame, the shared scripts it links, the side menus and
 * an example menu in Chromium, and the ad slot on a content page.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using OpenQA.Selenium;
using Xunit;

namespace SiteTests
{
    /// <summary>The site as laid out by scripts/layout-production.sh, with the host's parts from stubs/.</summary>
    public class ProductionSite : Site
    {
        public ProductionSite() : base(root =>
        {
            // Runs inside the base Site constructor's layout step, after the web root is copied
            // and before serve.sh starts.
            var layout = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Top, "scripts", "layout-production.sh") + "\" \"" + root + "\" \""
                + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyleTo.dll") + "\"") { UseShellExecute = false });
            layout.WaitForExit();
            // A non-zero exit fails the fixture's construction, so every test in the class fails.
            Assert.Equal(0, layout.ExitCode);
        }) { }
    }

    public class ProductionTests : IClassFixture<ProductionSite>
    {
        private readonly ProductionSite site;
        public ProductionTests(ProductionSite site) { this.site = site; }

        [Fact]
        public void SignedOutFrameLinksTheSharedScriptsAndTheHostsParts()
        {
            string page = site.Get("Menu/Default.aspx").Body;
            Assert.Contains("Not signed in", page);
            Assert.Contains("class=\"topmenu\"", page);
            Assert.Contains("<script type=\"text/javascript\" src=\"/Menu/Scripts/Nav.js\"></script>", page);
            Assert.Contains("<script type=\"text/javascript\" src=\"/Scripts/Menu.js\"></script>", page);
            // AppPath carries the /Menu prefix for the client scripts.
            Assert.Contains("AppPath='/Menu'", page);
            Assert.Equal(200, site.Get("Menu/Scripts/Nav.js").Status);
            Assert.Equal(200, site.Get("Scripts/Menu.js").Status);
        }

        [Fact]
        public void SideMenusWorkFromTheLinkedNavScript()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "Menu/Default.aspx");
            // No inline toggle function is in the page, so the click below works only through the
            // linked Nav.js.
            Assert.DoesNotContain("function SyleToNav_Toggle", browser.PageSource);
            browser.FindElement(By.XPath("//div[@id='m_nv2']/div[@class='nvGroup']/a[.='Layout']")).Click();
            Assert.True(browser.FindElement(By.XPath("//a[contains(@href,\"'Ex_Scroll'\")]")).Displayed);
        }

        [Fact]
        public void ExampleMenuRunsBesideTheHostsMenuScript()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "Menu/Ex/Shadow.aspx");
            Assert.Throws<NoAlertPresentException>(() => browser.SwitchTo().Alert());
            Assert.DoesNotContain("background-color:#DDDDDD", browser.PageSource);
            Assert.Contains("/Menu/Styles/Ex_Shadow.CSS", browser.PageSource);
        }

        [Fact]
        public void SignedInFrameShowsTheAccountBox()
        {
            var cookies = new CookieContainer();
            // The SyleToSignIn cookie with any value is sent to the site's base URL to get the
            // signed-in frame.
            cookies.Add(new Uri(site.BaseUrl), new System.Net.Cookie("SyleToSignIn", "user"));
            Assert.Contains("Signed in", site.Get("Menu/Default.aspx", cookies).Body);
        }

        [Fact]
        public void ContentPagesCarryTheAdSlot()
        {
            Assert.Contains("Ad slot (stand-in)", site.Get("Menu/Ref/Deploy.aspx").Body);
        }
    }
}
