// Renders each web part as the start does, through Example.Program, over one small site collection.
using System;
using System.IO;
using Example;
using Xunit;

namespace GetSubSites.Tests
{
    /// <summary>
    /// Each test writes the same small site collection to a temp file and renders one web part
    /// through Program.Render, as the executable does. It then counts marker strings in the
    /// returned HTML. The tree has five direct sub-sites under the top web, plus one deeper web,
    /// Inner, under open. The sub-sites cover a project with Open set to True first, one with True
    /// only second, and webs with no list, no items or an empty value.
    /// </summary>
    public class WebPartTests
    {
        /// <summary>
        /// The title entities parse to R&amp;D &lt;new&gt;, yet the expectation looks for the
        /// encoded form in the HTML.
        /// </summary>
        private const string Content =
            "<Web Url='http://pmo' Title='PMO' LastItemModifiedDate='2026-11-02T09:30:00'>" +
            "  <Web Url='http://pmo/open' Title='R&amp;D &lt;new&gt;' LastItemModifiedDate='2026-11-20T16:05:00'>" +
            "    <List Title='Project Status'><Item Open='True' /><Item Open='False' /></List>" +
            "    <Web Url='http://pmo/open/inner' Title='Inner' LastItemModifiedDate='2026-11-21T10:00:00'>" +
            "      <List Title='Project Status'><Item Open='True' /></List>" +
            "    </Web>" +
            "  </Web>" +
            "  <Web Url='http://pmo/closed' Title='Closed' LastItemModifiedDate='2026-10-14T11:45:00'>" +
            "    <List Title='Project Status'><Item Open='False' /><Item Open='True' /></List>" +
            "  </Web>" +
            "  <Web Url='http://pmo/nolist' Title='No list' LastItemModifiedDate='2026-12-01T08:00:00' />" +
            "  <Web Url='http://pmo/empty' Title='Empty' LastItemModifiedDate='2026-12-02T08:00:00'>" +
            "    <List Title='Project Status' />" +
            "  </Web>" +
            "  <Web Url='http://pmo/blank' Title='Blank' LastItemModifiedDate='2026-12-03T08:00:00'>" +
            "    <List Title='Project Status'><Item Open='' /></List>" +
            "  </Web>" +
            "</Web>";

        private static string Render(string name)
        {
            // SPSite.Load clears earlier webs, so each call starts from this content alone.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Content);
            return Program.Render(name, path);
        }

        private static int Count(string html, string text)
        {
            // Splitting gives one more piece than there are matches: "xax" split on "x" gives
            // three pieces, so one match.
            return html.Split(new[] { text }, StringSplitOptions.None).Length - 1;
        }

        private static void AssertListed(string html, string url, string title, DateTime date)
        {
            // The expected date is concatenated with the current culture's default DateTime text.
            Assert.Equal(1, Count(html, "<a href='" + url + "'> " + title + "</a></div><div class='wpitemdate'>" + date + "</div>"));
        }

        [Fact]
        public void GetChildrenListsEveryDirectSubSiteOnce()
        {
            string html = Render("GetChildren");
            // Five, not six: Inner sits under open, not directly under the top web.
            Assert.Equal(5, Count(html, "class='wpitem'"));
            AssertListed(html, "http://pmo/open", "R&amp;D &lt;new&gt;", new DateTime(2026, 11, 20, 16, 5, 0));
            AssertListed(html, "http://pmo/closed", "Closed", new DateTime(2026, 10, 14, 11, 45, 0));
            AssertListed(html, "http://pmo/nolist", "No list", new DateTime(2026, 12, 1, 8, 0, 0));
            AssertListed(html, "http://pmo/empty", "Empty", new DateTime(2026, 12, 2, 8, 0, 0));
            AssertListed(html, "http://pmo/blank", "Blank", new DateTime(2026, 12, 3, 8, 0, 0));
        }

        [Fact]
        public void GetOpenProjectsListsOnlyTheOpenProject()
        {
            string html = Render("GetOpenProjects");
            // Closed's True sits in its second item, and blank's empty value reads as null, so
            // only open is expected.
            Assert.Equal(1, Count(html, "class='wpitem'"));
            AssertListed(html, "http://pmo/open", "R&amp;D &lt;new&gt;", new DateTime(2026, 11, 20, 16, 5, 0));
        }

        [Fact]
        public void GetClosedProjectsListsOnlyTheClosedProject()
        {
            string html = Render("GetClosedProjects");
            Assert.Equal(1, Count(html, "class='wpitem'"));
            AssertListed(html, "http://pmo/closed", "Closed", new DateTime(2026, 10, 14, 11, 45, 0));
        }

        [Fact]
        public void StartRefusesOtherNamesAndMissingArguments()
        {
            // An unknown part name and a missing content argument both return 1.
            Assert.Equal(1, Program.Main(new[] { "GetSubSites", "sites.xml" }));
            Assert.Equal(1, Program.Main(new[] { "GetChildren" }));
        }
    }
}
