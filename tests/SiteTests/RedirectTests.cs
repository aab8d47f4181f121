/*
 * Checks that the old StylesLibrary address answers with a 302 to the examples page. Site's client
 * does not follow redirects, so the status and Location header are seen as sent.
 */
using Xunit;

namespace SiteTests
{
    [Collection("site")]
    public class RedirectTests
    {
        private readonly Site site;
        public RedirectTests(Site site) { this.site = site; }

        [Fact]
        public void OldStylesLibraryAddressRedirectsToTheExamplesFolder()
        {
            Site.Answer answer = site.Get("StylesLibrary/Default.aspx");
            Assert.Equal(302, answer.Status);
            Assert.Equal("/Ex/StylesLibrary.aspx", answer.Response.Headers.Location.OriginalString);
        }
    }
}
