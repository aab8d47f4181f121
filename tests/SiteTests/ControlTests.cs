/*
 * Tests the DorroTia control on a generated page. ControlSite writes ControlTest.aspx, a structure
 * XML and a CSS file into the served folder before the server starts. The page's query string
 * picks the variant: "f" replaces the structure file, "s" switches to a set of non-default
 * settings, and "i" points the arrow images at a folder URL. Most tests read the menu's generated
 * prefix from the body with Hash. They then check markup, a postback or browser behaviour against
 * that prefix. All tests share one ControlSite, so any file a test writes into it must be removed
 * again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace SiteTests
{
    /// <summary>The site with a test-only page holding one DorroTia menu, set up by its query string.</summary>
    public class ControlSite : Site
    {
        public ControlSite() : base(root =>
        {
            File.WriteAllText(Path.Combine(root, "ControlTest.aspx"), @"<%@ Page Language=""c#"" AutoEventWireup=""true"" %>
<%@ Register TagPrefix=""cc1"" Namespace=""SyleTo.WebControls"" Assembly=""SyleToWebControls"" %>
<script runat=""server"">
void Page_Load(object sender, EventArgs e)
{
    m1.StructureFileURL = Request.QueryString[""f""] ?? ""/ControlTest.xml"";
    m1.CSSFileURL = ""/ControlTest.CSS"";
    m1.AutoPostBack = true;
    if (Request.QueryString[""s""] != null)
    {
        m1.AutoPostBack = false;
        m1.Orientation = SyleTo.WebControls.DorroTia.OrientationValues.Vertical;
        m1.ExpandDirection = SyleTo.WebControls.DorroTia.ExpandDirectionValues.RightToLeft;
        m1.OverlapH = 3;
        m1.OverlapV = 2;
        m1.ClientSideProcedureName = ""F"";
        m1.ItemOverCustomization = true;
        m1.SubMenusOpen = SyleTo.WebControls.DorroTia.SubMenusOpenValues.OnMouseClick;
        m1.SubMenusClose = SyleTo.WebControls.DorroTia.SubMenusCloseValues.OnMouseClick;
        m1.TransitionEffect = SyleTo.WebControls.DorroTia.TransitionEffectValues.Fade;
        m1.zIndex = 300;
    }
    if (Request.QueryString[""i""] != null)
    {
        m1.ImagesFolderURL = Request.QueryString[""i""];
        m1.ArrowFileName = ""Arr.gif"";
        m1.ArrowOverFileName = ""Arr.gif"";
    }
    m1.OnItemClick += delegate(object o, SyleTo.WebControls.MenuEventArgs a) { L.Text = ""Clicked "" + a.ItemID; };
}
</script>
<html><body><form id=""Form1"" runat=""server""><cc1:DorroTia ID=""m1"" runat=""server"" /><asp:Label ID=""L"" runat=""server"" /></form></body></html>");
            // Top level A, B and C. A holds A1, a separator and A2, which has its own child A21,
            // so submenus exist for A, A2, B and C.
            File.WriteAllText(Path.Combine(root, "ControlTest.xml"), @"<menu>
<item id=""A"" title=""Alpha""><item id=""A1"" title=""Alpha 1"" /><separator /><item id=""A2"" title=""Alpha 2""><item id=""A21"" title=""Alpha 2.1"" /></item></item>
<item id=""B"" title=""Beta""><item id=""B1"" title=""Beta 1"" /></item>
<item id=""C"" title=""Gamma""><item id=""C1"" title=""Gamma 1"" /></item>
</menu>");
            File.WriteAllText(Path.Combine(root, "ControlTest.CSS"), ".dmMenu { border:1px solid red; }\n.dmItemOver { background-color:#FFCC00; }\n");
        }) { }
    }

    public class ControlTests : IClassFixture<ControlSite>
    {
        private readonly ControlSite site;
        public ControlTests(ControlSite site) { this.site = site; }

        /// <summary>
        /// The control emits "this.&lt;prefix&gt;uid='m1'". The captured prefix starts the ids and
        /// settings of this menu's elements, and those ids and settings are matched against it.
        /// </summary>
        private static string Hash(string body) { return Regex.Match(body, @"this\.(\w+)uid='m1'").Groups[1].Value; }

        [Fact]
        public void WithoutLicenceTheTrialDrawsTheTopLevelAndThreeSubmenus()
        {
            string body = site.Get("ControlTest.aspx").Body, c = Hash(body);
            Assert.Contains("Status: 0000001", body);
            Assert.Contains("dmTrial\">Trial version", body);
            Assert.DoesNotContain("ER:", body);
            // Only the submenus of A, A2 and B are drawn, in document order; C's submenu is
            // missing without a licence.
            Assert.Equal(new[] { "A", "A2", "B" }, Regex.Matches(body, "id=\"" + c + "s_(\\w+)\"").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void ALicenceFileWithAWrongKeyGivesStatus2()
        {
            string file = Path.Combine(site.Root, "bin", "Menu_Lic.xml");
            File.WriteAllText(file, "<license><key>wrong</key></license>");
            // The finally removes the licence file even on failure. Otherwise the other tests
            // sharing this site would see a licence.
            try { Assert.Contains("Status: 0000002", site.Get("ControlTest.aspx").Body); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void AMissingStructureFileShowsTheErrorBox()
        {
            string body = site.Get("ControlTest.aspx?f=/Missing.xml").Body;
            // Matches MessageCollection.GetAll's format: the bold code, the wording, then ": " and
            // the missing path as detail.
            Assert.Matches("<b>ER:0006</b>[^<]*: /Missing.xml<br>", body);
            Assert.DoesNotContain("dmMenu\"", body);
        }

        [Fact]
        public void RemoteArrowImagesGiveBackTheirConnections()
        {
            // Four pages in a row each take their arrow image from a URL on this same server; any
            // error code in a later page fails the test.
            for (int i = 0; i < 4; i++)
                Assert.DoesNotContain("ER:", site.Get("ControlTest.aspx?i=" + Uri.EscapeDataString(site.BaseUrl + "Images/")).Body);
        }

        [Fact]
        public void TheSettingsObjectCarriesTheNonDefaultSettings()
        {
            string body = site.Get("ControlTest.aspx?s=1").Body, c = Hash(body);
            // zIndex 300 set on the page comes out as "zi=299", one less. The others reflect
            // Vertical as 2, RightToLeft as 2, overlaps 3 and 2, and the click modes as '2'.
            foreach (string m in new[] { "o=2", "ed=2", "ho=3", "vo=2", "csp='F'", "ioc=true", "zi=299", "smo='2'", "smc='2'",
                "tr='progid:DXImageTransform.Microsoft.Fade(duration=0.2);'" })
                Assert.Contains("this." + c + m + ";", body);
            // With AutoPostBack false, no apb setting is written at all.
            Assert.DoesNotContain(c + "apb", body);
        }

        [Fact]
        public void TheClassPrefixComesFromTheCSSURL()
        {
            // The prefix read from ccp is put in front of every class name, both in the inlined
            // copy of ControlTest.CSS and in the menu's class attributes.
            string body = site.Get("ControlTest.aspx").Body, p = Regex.Match(body, @"ccp='(\w+)'").Groups[1].Value;
            Assert.NotEqual("", p);
            Assert.Contains("\n." + p + "dmMenu { border:1px solid red; }\n." + p + "dmItemOver {", body);
            Assert.Contains("class=\"" + p + "dmMenu\"", body);
        }

        [Fact]
        public void AServerClickReachesOnItemClickWithTheItemId()
        {
            string body = site.Get("ControlTest.aspx").Body;
            // The event argument is the menu prefix joined to the item id with "_", the same form
            // the client sends on a click.
            var form = new Dictionary<string, string> { { "__EVENTTARGET", "m1" }, { "__EVENTARGUMENT", Hash(body) + "_A1" } };
            // Copies every __VIEWSTATE field from the first response so the postback carries the
            // page state.
            foreach (Match m in Regex.Matches(body, "name=\"(__VIEWSTATE\\w*)\" id=\"\\w+\" value=\"([^\"]*)\""))
                form[m.Groups[1].Value] = m.Groups[2].Value;
            Assert.Contains("<span id=\"L\">Clicked A1</span>", site.Post("ControlTest.aspx", form).Body);
        }

        [Fact]
        public void InChromiumASubmenuOpensOnHoverAndClosesWhenLeft()
        {
            IWebDriver b = site.Browser;
            b.Navigate().GoToUrl(site.BaseUrl + "ControlTest.aspx");
            // Throwing NoAlertPresentException shows that no alert is open after the page loads.
            Assert.Throws<NoAlertPresentException>(() => b.SwitchTo().Alert());
            string c = Hash(b.PageSource);
            IWebElement sub = b.FindElement(By.Id(c + "s_B")), item = b.FindElement(By.Id(c + "_B"));
            var wait = new WebDriverWait(b, TimeSpan.FromSeconds(5));
            new Actions(b).MoveToElement(item).Perform();
            wait.Until(d => sub.Displayed);
            // The submenu must start no higher than 4 px above the item's bottom edge and line up
            // with the item's left edge within 1 px.
            Assert.True(sub.Location.Y >= item.Location.Y + item.Size.Height - 4 && Math.Abs(sub.Location.X - item.Location.X) <= 1);
            // (600, 600) is a page point away from the menu, so moving there counts as leaving it.
            new Actions(b).MoveToLocation(600, 600).Perform();
            wait.Until(d => !sub.Displayed);
        }
    }
}
