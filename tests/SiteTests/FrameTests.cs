/*
 * Checks the site frame on the shared site. The home page must carry the three side menus, each
 * drawn once. A form post shaped like a navigation post must open the target page, side-menu
 * groups must toggle in Chromium, and a content page's print link must show the content alone in
 * Print.aspx.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using OpenQA.Selenium;
using Xunit;

namespace SiteTests
{
    [Collection("site")]
    public class FrameTests
    {
        private readonly Site site;
        public FrameTests(Site site) { this.site = site; }

        [Fact]
        public void HomePageShowsTheFrameWithItsThreeSideMenus()
        {
            string body = site.Get("Default.aspx").Body;
            Assert.Contains("<a href=\"/Support/FAQs.aspx\">", body);
            Assert.Contains("Nav('m_nv1','Info_Features')", body);
            Assert.Contains("Nav('m_nv2','Ex_Scroll')", body);
            Assert.Contains("Nav('m_nv3','Support_Contacts')", body);
            Assert.Contains("<!--\r\nDorroTia, Installation package 2.1.0", body);
            // Drawn once: code-behind that wires its own Load handler must not be wired twice.
            Assert.Equal(3, Regex.Matches(body, "class=\"nvMenu\"").Count);
        }

        [Fact]
        public void NavigationPostAsPageSendsItOpensTheTargetPage()
        {
            string home = site.Get("Default.aspx").Body;
            var form = new Dictionary<string, string>
            {
                ["__EVENTTARGET"] = "Form1",
                ["__EVENTARGUMENT"] = "",
                ["NOVIEWSTATE"] = Regex.Match(home, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value
            };
            Site.Answer answer = site.Post("Default.aspx", form);
            Assert.Equal(200, answer.Status);
            Assert.Contains("Nav('m_nv1','Info_Features')", answer.Body);
        }

        [Fact]
        public void SideMenuGroupOpensAndClosesAndItsItemOpensItsPage()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "Default.aspx");
            // The Layout group of the second side menu, with Ex_Scroll as one of its items.
            IWebElement group = browser.FindElement(By.XPath("//div[@id='m_nv2']/div[@class='nvGroup']/a[.='Layout']"));
            IWebElement item = browser.FindElement(By.XPath("//a[contains(@href,\"'Ex_Scroll'\")]"));
            Assert.False(item.Displayed);
            group.Click();
            Assert.True(item.Displayed);
            group.Click();
            Assert.False(item.Displayed);
            group.Click();
            item.Click();
            // The item's click leaves through a post, so the loop waits up to 60 s for the new URL
            // and exactly one frame.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!(browser.Url.EndsWith("/Ex/Scroll.aspx") && browser.FindElements(By.Id("m_nv1")).Count == 1) && DateTime.Now < end)
                Thread.Sleep(300);
            Assert.EndsWith("/Ex/Scroll.aspx", browser.Url);
            Assert.Single(browser.FindElements(By.Id("m_nv1")));
        }

        [Fact]
        public void PrintLinkShowsTheContentAloneInPrintPage()
        {
            string page = site.Get("Info/Overview.aspx").Body;
            // Unlike ContentTests, this capture keeps the leading "/", so it is stripped before
            // Get.
            string link = Regex.Match(page, "href=\"(/Print\\.aspx\\?UC=[^\"]+)\"").Groups[1].Value;
            Assert.Equal("/Print.aspx?UC=%2fInfo%2fUC_Overview.ascx", link);
            // Singleline lets .*? span lines and takes the first heading after the content div
            // opens.
            string heading = Regex.Match(page, "class=\"content\">.*?(<h\\d[^>]*>.*?</h\\d>)", RegexOptions.Singleline).Groups[1].Value;
            Assert.NotEmpty(heading);
            string print = site.Get(link.Substring(1)).Body;
            Assert.Contains(heading, print);
            Assert.DoesNotContain("nvMenu", print);
            Assert.DoesNotContain("Data not found!", print);
        }
    }
}
