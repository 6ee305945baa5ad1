/*
 * Starts the site through the serve script once, then checks the served HTML over HTTP. xUnit
 * creates one Site for all PageTests and disposes it after them. The constructor must therefore
 * finish waiting for the server before any test calls Get.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace MenuRazor.Tests
{
    /// <summary>
    /// Runs ./serve, the README's start, for the page tests.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// Goes four directories up from the test output folder to reach the script.
        /// </summary>
        private readonly Process serve = Process.Start("bash", AppDomain.CurrentDomain.BaseDirectory + "/../../../../serve");

        public Site()
        {
            // Retries once a second while requests fail; once tries reaches 120 the exception is
            // no longer caught and the fixture fails.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    Get("/");
                    return;
                }
                catch (WebException) when (tries < 120)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public static string Get(string path)
        {
            return new WebClient().DownloadString("http://127.0.0.1:8080" + path);
        }

        public void Dispose()
        {
            // Sends SIGTERM to the bash process, then waits for that process to exit.
            Process.Start("kill", "-TERM " + serve.Id).WaitForExit();
            serve.WaitForExit();
        }
    }

    public class PageTests : IClassFixture<Site>
    {
        /// <summary>
        /// Turns a ul into text: each li becomes its trimmed first node, followed by its nested
        /// ul's shape in parentheses, giving for example Item 1(Item 1.1,Item 1.2).
        /// </summary>
        private static string Shape(XElement list)
        {
            return string.Join(",", list.Elements("li").Select(item => item.FirstNode.ToString().Trim()
                + (item.Element("ul") == null ? "" : "(" + Shape(item.Element("ul")) + ")")));
        }

        [Fact]
        public void HomePageShowsMessageAndNestedMenu()
        {
            // Parsing the page as XML needs it to be well-formed.
            XDocument page = XDocument.Parse(Site.Get("/"));
            Assert.Equal("Welcome to ASP.NET MVC!", page.Descendants("h2").Single().Value);
            Assert.Equal("Item 1(Item 1.1,Item 1.2,Item 1.3),Item 2,Item 3(Item 3.1,Item 3.2,Item 3.3)",
                Shape(page.Descendants("ul").First()));
        }

        [Fact]
        public void AboutPageIsServed()
        {
            Assert.Contains("<h2>About</h2>", Site.Get("/Home/About"));
        }

        [Fact]
        public void UnknownControllerOrActionIsNotFound()
        {
            foreach (string path in new[] { "/Home/Nope", "/Nope" })
            {
                WebException error = Assert.Throws<WebException>(() => Site.Get(path));
                // WebClient reports the 404 as a WebException that carries the response.
                Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
            }
        }
    }
}
