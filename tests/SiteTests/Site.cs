/*
 * Test fixture that serves one copy of the web site. The constructor copies the web root into a
 * fresh temp folder, puts the built assemblies into its bin, lets a subclass add files, picks two
 * free loopback ports and starts serve.sh. It then waits until HTTP requests succeed. Get and Post
 * send single requests that never follow redirects. Browser starts Chromium once on first use.
 * Dispose stops the browser and the server, then deletes the folder. SiteCollection shares one
 * instance among the test classes marked "site".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Xunit;

namespace SiteTests
{
    /// <summary>
    /// A copy of the web root with the built assemblies in its bin/, served by scripts/serve.sh
    /// (fastcgi-mono-server4 behind nginx) on free loopback ports for the tests' lifetime.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// The repository top, found by walking up from the test output folder.
        /// </summary>
        public static readonly string Top = FindTop();
        public static readonly string WebRoot = Path.Combine(Top, "001_SyleTo", "src", "SyleTo", "Menu", "Installation");
        private readonly Process server;
        private IWebDriver browser;
        public readonly string Root;
        public readonly string BaseUrl;

        public Site() : this(null) { }

        /// <param name="layout">lays out extra files in the served folder before it starts</param>
        protected Site(Action<string> layout)
        {
            // A new GUID per instance keeps each fixture's served folder separate.
            Root = Path.Combine(Path.GetTempPath(), "dorrotia-site-" + Guid.NewGuid().ToString("N"));
            CopyTree(WebRoot, Root);
            string bin = Path.Combine(Root, "bin");
            Directory.CreateDirectory(bin);
            foreach (string dll in new[] { "DorroTia_localhost.dll", "SyleToWebControls.dll" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dll), Path.Combine(bin, dll), true);
            // Runs before the server starts, so the files it writes are present for the first
            // request.
            layout?.Invoke(Root);
            // Each port is taken by binding to port 0 and releasing it again. One port is for HTTP
            // and one is for FastCGI.
            int port = FreePort(), fcgi = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            var info = new ProcessStartInfo("bash", "\"" + Path.Combine(Top, "scripts", "serve.sh") + "\" \"" + Root + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            info.EnvironmentVariables["PORT"] = port.ToString();
            info.EnvironmentVariables["FCGI_PORT"] = fcgi.ToString();
            server = Process.Start(info);
            // The empty handlers and the BeginRead calls keep reading the redirected output, so
            // the server never blocks on a full pipe.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            WaitUntilUp();
        }

        /// <summary>
        /// Polls the redirect page every 300 ms for up to 90 s. Refused connections throw and are
        /// ignored. A 502 means nginx answered but the FastCGI backend is not ready yet, so any
        /// other status counts as up.
        /// </summary>
        private void WaitUntilUp()
        {
            DateTime end = DateTime.Now.AddSeconds(90);
            while (DateTime.Now < end)
            {
                try
                {
                    if (Get("StylesLibrary/Default.aspx").Status != 502) return;
                }
                catch (Exception) { }
                Thread.Sleep(300);
            }
            throw new Exception("The site did not start on " + BaseUrl);
        }

        public class Answer
        {
            public int Status;
            public string Body;
            public HttpResponseMessage Response;
        }

        public Answer Get(string path, CookieContainer cookies = null)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, BaseUrl + path), cookies);
        }

        public Answer Post(string path, IDictionary<string, string> form, CookieContainer cookies = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, BaseUrl + path) { Content = new FormUrlEncodedContent(form) };
            return Send(request, cookies);
        }

        /// <summary>
        /// A new handler is used per request, so cookies persist only within a container the caller
        /// passes. With null, each request starts without cookies. Redirects are returned rather
        /// than followed.
        /// </summary>
        private static Answer Send(HttpRequestMessage request, CookieContainer cookies)
        {
            var handler = new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = cookies ?? new CookieContainer() };
            using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(90) })
            {
                HttpResponseMessage response = client.SendAsync(request).Result;
                return new Answer { Status = (int)response.StatusCode, Body = response.Content.ReadAsStringAsync().Result, Response = response };
            }
        }

        /// <summary>Debian's chromium, headless, driven by chromium-driver.</summary>
        public IWebDriver Browser
        {
            get
            {
                // Created on first use only. Its profile folder sits inside Root, so Dispose's
                // delete removes it.
                if (browser == null)
                {
                    var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium" };
                    options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking",
                        "--disable-component-update", "--disable-sync", "--no-first-run", "--window-size=1280,900",
                        "--user-data-dir=" + Path.Combine(Root, ".chromium"));
                    var service = ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver");
                    service.HideCommandPromptWindow = true;
                    browser = new ChromeDriver(service, options, TimeSpan.FromSeconds(90));
                    browser.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(90);
                }
                return browser;
            }
        }

        /// <summary>
        /// Each step has its own try so that one failure does not skip the rest. The server gets
        /// SIGTERM first and is killed after 10 s.
        /// </summary>
        public void Dispose()
        {
            try { browser?.Quit(); } catch (Exception) { }
            try
            {
                Process.Start("kill", "-TERM " + server.Id).WaitForExit();
                if (!server.WaitForExit(10000)) server.Kill();
            }
            catch (Exception) { }
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Copies recursively, skipping folders named bin or obj at every level. Existing files are
        /// overwritten.
        /// </summary>
        public static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string dir in Directory.GetDirectories(from))
            {
                string name = Path.GetFileName(dir);
                if (name != "bin" && name != "obj") CopyTree(dir, Path.Combine(to, name));
            }
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
        }

        /// <summary>
        /// BaseDirectory ends with "/", which must be trimmed, or GetDirectoryName would only drop
        /// that slash and the loop would not climb.
        /// </summary>
        private static string FindTop()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "scripts")) || !Directory.Exists(Path.Combine(dir, "001_SyleTo")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// Every class with [Collection("site")] gets this single Site instance.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
