/*
 * Tests the code samples control and the code viewer against a site that ViewerSite builds with
 * its own test files. The constructor hands Site a callback that writes T/Images, T/Menu.xml and
 * T/Samples.aspx under the site root. xUnit shares one ViewerSite across all of this class's
 * tests. One test drives Samples.aspx in the browser and follows a sample link into the viewer
 * window. The others fetch Viewer.aspx bodies directly to check syntax colouring, the image grid
 * and the rejection of paths that climb out of the site.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Xunit;

namespace SiteTests
{
    /// <summary>The code samples row and the code viewer (Viewer.aspx).</summary>
    public class ViewerTests : IClassFixture<ViewerTests.ViewerSite>
    {
        /// <summary>
        /// The site with a test page T/Samples.aspx holding a code samples row (its CSS file
        /// missing), a structure T/Menu.xml and a folder T/Images with five GIFs and a text file.
        /// </summary>
        public class ViewerSite : Site
        {
            /// <summary>
            /// The callback gets the site root. The XML file opens with a comment so that the
            /// viewer's comment colouring can be checked.
            /// </summary>
            public ViewerSite() : base(root =>
            {
                string t = Path.Combine(root, "T");
                Directory.CreateDirectory(Path.Combine(t, "Images"));
                // The same byte array is written to all five .gif files, so only their names tell
                // them apart.
                byte[] gif = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");
                foreach (string n in new[] { "a", "b", "c", "d", "e" })
                    File.WriteAllBytes(Path.Combine(t, "Images", n + ".gif"), gif);
                // A non-image file in the folder, which the image view must leave out; the label
                // check below expects only the five GIF names.
                File.WriteAllText(Path.Combine(t, "Images", "notes.txt"), "not an image");
                File.WriteAllText(Path.Combine(t, "Menu.xml"), "<!-- test menu -->\n<menu>\n  <item id=\"File\" title=\"File\" />\n</menu>\n");
                // The control gets ID EC, so its child IDs carry the EC_ prefix used by the
                // selectors below. CSSFileURL points at a file that is never written, while
                // CodesFileName names a real sample.
                File.WriteAllText(Path.Combine(t, "Samples.aspx"), @"<%@ Page Language=""c#"" AutoEventWireup=""true"" %>
<script runat=""server"">
void Page_Load(object sender, EventArgs e)
{
	var cs = (SyleTo.Menu.Installation.Common.UC_CodeSamples)LoadControl(""~/Common/UC_CodeSamples.ascx"");
	cs.ID = ""EC"";
	cs.StructureFileURL = ""/T/Menu.xml"";
	cs.CSSFileURL = ""/T/Missing.CSS"";
	cs.ImagesFolderURL = ""/T/Images/"";
	cs.CodesFileName = ""Ex_Default"";
	PH_Main.Controls.Add(cs);
}
</script>
<html><body><form id=""Form1"" runat=""server""><asp:PlaceHolder ID=""PH_Main"" runat=""server"" /></form></body></html>
");
            }) { }
        }

        private readonly ViewerSite site;
        public ViewerTests(ViewerSite site) { this.site = site; }

        [Fact]
        public void LinkStaysGreyWhenItsFileIsMissingAndOpensTheViewerWhenItExists()
        {
            IWebDriver browser = site.Browser;
            browser.Navigate().GoToUrl(site.BaseUrl + "T/Samples.aspx");
            // The CSS label holds no anchor because its file is missing, yet it still shows its
            // text.
            Assert.Empty(browser.FindElements(By.CssSelector("#EC_lblLink_CSS a")));
            Assert.Equal("CSS Style", browser.FindElement(By.Id("EC_lblLink_CSS")).Text);
            // The window handle is kept because the C# link opens the viewer in a second window.
            string samples = browser.CurrentWindowHandle;
            browser.FindElement(By.LinkText("C#")).Click();
            var wait = new WebDriverWait(browser, TimeSpan.FromSeconds(60));
            wait.Until(b => b.WindowHandles.Count == 2);
            // Switches to whichever handle is not the samples window, since the order of
            // WindowHandles is not relied on.
            browser.SwitchTo().Window(browser.WindowHandles.First(h => h != samples));
            wait.Until(b => b.FindElements(By.TagName("pre")).Count > 0);
            // The viewer URL carries the file path with its leading slash encoded as %2f.
            Assert.Contains("Viewer.aspx?PF=%2fEx_Default.cs", browser.Url);
            Assert.Contains("m1.StructureFileURL", browser.FindElement(By.TagName("pre")).Text);
            // Closing the viewer and switching back leaves the shared browser on a live window for
            // later tests.
            browser.Close();
            browser.SwitchTo().Window(samples);
        }

        [Fact]
        public void ViewerShowsAnXmlStructureAndACSharpFileHighlighted()
        {
            // XML is HTML-escaped and coloured: comments green, element names #800000 and
            // attribute values #a31515.
            string xml = site.Get("Viewer.aspx?PF=/T/Menu.xml").Body;
            Assert.Contains("<pre><span style=\"color:green\">&lt;!-- test menu --&gt;</span>", xml);
            Assert.Contains("<span style=\"color:#800000\">&lt;item</span> id=<span style=\"color:#a31515\">&quot;File&quot;</span>", xml);
            // In C#, keywords are blue and string literals share the #a31515 colour used for XML
            // attribute values.
            string cs = site.Get("Viewer.aspx?PF=%2fEx_Default.cs").Body;
            Assert.Contains("<span style=\"color:blue\">namespace</span> Samples", cs);
            Assert.Contains("<span style=\"color:#a31515\">&quot;/Structures/Ex_Default.xml&quot;</span>", cs);
        }

        [Fact]
        public void ImagesFolderShowsItsGifsInFourColumnsWithTheirNames()
        {
            // A *.* pattern after a folder path asks the viewer for that folder's image listing.
            string body = site.Get("Viewer.aspx?PF=/T/Images/*.*").Body;
            // Four 25%-wide cells per row: five images need two rows, which gives eight cells,
            // three of them empty.
            Assert.Equal(8, Regex.Matches(body, "<td align=\"center\" style=\"width:25%\">").Count);
            Assert.Equal(new[] { "a.gif", "b.gif", "c.gif", "d.gif", "e.gif" },
                Regex.Matches(body, "<span class=imglbl>([^<]*)</span>").Cast<Match>().Select(m => m.Groups[1].Value).OrderBy(n => n));
            Assert.Contains("<img src=\"/T/Images/a.gif\"", body);
        }

        [Fact]
        public void FolderOutsideTheSiteGivesDataNotFound()
        {
            // A path that climbs above the site root with /../ must produce the not-found message
            // and no image grid.
            string body = site.Get("Viewer.aspx?PF=/../*.*").Body;
            Assert.Contains("Data Not Found!", body);
            Assert.DoesNotContain("imglbl", body);
        }
    }
}
