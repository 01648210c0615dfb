// Does SharePoint's part for one web part: loads a content file into the stand-in, makes its top
// web the current site, puts the web part on a page, runs the page's request and prints what the
// part renders.
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using Microsoft.SharePoint;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            string html = args.Length == 2 ? Render(args[0], args[1]) : null;
            if (html == null)
            {
                Console.WriteLine("usage: Example.exe <GetChildren|GetOpenProjects|GetClosedProjects> <content.xml>");
                return 1;
            }
            Console.WriteLine(html);
            return 0;
        }

        /// <summary>
        /// Renders the named web part on a page for the top web of the content file; null for
        /// a name other than the three.
        /// </summary>
        public static string Render(string name, string contentFile)
        {
            WebPart part = Create(name);
            if (part == null)
            {
                return null;
            }
            SPContext.Current = new SPContext { Web = SPSite.Load(contentFile) };
            StringWriter output = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("", SPContext.Current.Web.Url, ""), new HttpResponse(output));
            new SitePage(part).ProcessRequest(context);
            return output.ToString();
        }

        private static WebPart Create(string name)
        {
            switch (name)
            {
                case "GetChildren":
                    return new GetSubSites.GetChildren.GetChildren();
                case "GetOpenProjects":
                    return new GetSubSites.GetOpenProjects.GetOpenProjects();
                case "GetClosedProjects":
                    return new GetSubSites.GetClosedProjects.GetClosedProjects();
                default:
                    return null;
            }
        }

        /// <summary>
        /// A site's page holding the web part. Mono's WebPart cannot render its own panel, so the
        /// page renders the part's contents.
        /// </summary>
        private class SitePage : Page
        {
            private readonly WebPart part;

            public SitePage(WebPart part)
            {
                this.part = part;
            }

            protected override void OnInit(EventArgs e)
            {
                base.OnInit(e);
                Controls.Add(part);
            }

            protected override void Render(HtmlTextWriter writer)
            {
                foreach (Control control in ((Control)part).Controls)
                {
                    control.RenderControl(writer);
                }
            }
        }
    }
}
