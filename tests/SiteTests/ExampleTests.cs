/*
 * Checks the example pages under Ex/ on the shared site. HTTP tests check status, heading, menu
 * presence, postback results and query-driven markup. Browser tests drive clicks and hovers in
 * Chromium. Visible polls for a displayed element by its exact text, because menu items can appear
 * after script runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using Xunit;

namespace SiteTests
{
    [Collection("site")]
    public class ExampleTests
    {
        private readonly Site site;
        public ExampleTests(Site site) { this.site = site; }

        // The error box that DorroTia draws in place of a menu.
        private const string ErrorBox = "background-color:#DDDDDD";

        [Theory]
        [InlineData("Absolute", "m1"), InlineData("AllImages", "m1"), InlineData("Applications", ""),
         InlineData("BgImage", "m1 m2"), InlineData("ClientProc", "m1"), InlineData("DynPopulat", "m1"),
         InlineData("ExpandDirection", "m1 m2"), InlineData("HTMLtags", "m1"), InlineData("Icons", "m1"),
         InlineData("ItemBorder", "m1 m2"), InlineData("OpenClose", "m1"), InlineData("Orientation", "m1 m2"),
         InlineData("Overlap", "m1"), InlineData("Overlaying", "m1"), InlineData("PreciseCustom", "m1 m2"),
         InlineData("Scroll", "m1"), InlineData("ServerProc", "m1"), InlineData("Shadow", "m1"),
         InlineData("SubArrow", "m1"), InlineData("Tooltip", "m1"), InlineData("Transitions", "m1"),
         InlineData("Transparency", "m1")]
        public void ExamplePageShowsItsMenus(string page, string menus)
        {
            Site.Answer answer = site.Get("Ex/" + page + ".aspx");
            Assert.Equal(200, answer.Status);
            Assert.Contains("<h2>", answer.Body);
            Assert.DoesNotContain(ErrorBox, answer.Body);
            // menus lists the expected menu ids separated by spaces. "" gives no ids, so only the
            // page checks apply.
            foreach (string menu in menus.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                Assert.Matches("uid='[^']*[$:]UC[$:]" + menu + "'", answer.Body);
        }

        [Fact]
        public void ServerProcItemsWriteTheDateAndColourTheText()
        {
            Site.Answer page = site.Get("Ex/ServerProc.aspx");
            // Group 1 is the menu prefix and group 2 is its full uid, which is used as the event
            // target.
            Match menu = Regex.Match(page.Body, @"this\.(\w+)uid='([^']*[$:]m1)'");
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(page.Body, "<input type=\"hidden\" name=\"(__VIEWSTATE\\w*)\" id=\"\\w+\" value=\"([^\"]*)\""))
                form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
            form["__EVENTTARGET"] = menu.Groups[2].Value;

            // Items 2 and 5 are posted in turn. Each post reuses the same view state from the
            // first GET.
            form["__EVENTARGUMENT"] = menu.Groups[1].Value + "_2";
            Assert.Contains("The current date is: ", site.Post("Ex/ServerProc.aspx", form).Body);
            form["__EVENTARGUMENT"] = menu.Groups[1].Value + "_5";
            Assert.Contains("<font color=Red>Main text.</font>", site.Post("Ex/ServerProc.aspx", form).Body);
        }

        [Fact]
        public void TransitionsMarksTheChosenEffectAndSetsItsFilter()
        {
            // The T query value picks the effect. That effect's cell is highlighted, and each
            // other effect gets a T('name') link.
            string body = site.Get("Ex/Transitions.aspx?T=Fade").Body;
            Assert.Contains("<td bgcolor=#eaeaea>Fade</td>", body);
            Assert.Contains("<a href=\"javascript:T('Barn');\">Barn</a>", body);
            Assert.Contains("tr='progid:DXImageTransform.Microsoft.Fade(duration=0.2);'", body);
        }

        [Fact]
        public void DynPopulatDrawsTheStructureBuiltInCode()
        {
            string body = site.Get("Ex/DynPopulat.aspx").Body;
            Assert.Contains("Item 2_2_2", body);
            Assert.Contains("Item 3", body);
        }

        [Fact]
        public void ClientProcClickCallsClientSideProcedureWithTheItemId()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "Ex/ClientProc.aspx");
            Visible(browser, "Help").Click();
            Assert.Equal("Clicked item: Help", browser.FindElement(By.Id("ClientProcResult")).Text);
        }

        [Fact]
        public void OpenCloseKeepsASubmenuOpenUntilAClick()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "Ex/OpenClose.aspx");
            new Actions(browser).MoveToElement(Visible(browser, "Products")).Perform();
            IWebElement sub = Visible(browser, "Toolbars");
            new Actions(browser).MoveToElement(browser.FindElement(By.TagName("h2"))).Perform();
            // The wait outlasts a hover-close delay, so a submenu that closed on mouse-out would
            // show as hidden here.
            Thread.Sleep(1500);
            Assert.True(sub.Displayed);
            browser.FindElement(By.TagName("h2")).Click();
            Thread.Sleep(500);
            Assert.False(sub.Displayed);
        }

        /// <summary>
        /// Polls every 200 ms for up to 10 s for a displayed element whose whitespace-trimmed own
        /// text equals text. On timeout it returns null, so a caller's next call on it throws.
        /// </summary>
        private static IWebElement Visible(IWebDriver browser, string text)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (true)
            {
                IWebElement found = browser.FindElements(By.XPath("//*[normalize-space(text())='" + text + "']")).FirstOrDefault(e => e.Displayed);
                if (found != null || DateTime.Now > end) return found;
                Thread.Sleep(200);
            }
        }
    }
}
