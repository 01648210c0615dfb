// Stand-in for SharePoint's SPSite: in place of the content database, the webs of one site
// collection are loaded from an XML content file, and OpenWeb finds a loaded web by its Url.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPSite
    {
        private static readonly Dictionary<string, SPWeb> webs = new Dictionary<string, SPWeb>();

        private readonly string url;

        public SPSite(string url)
        {
            this.url = url;
        }

        public SPWeb OpenWeb()
        {
            return webs[url];
        }

        /// <summary>
        /// Loads the content file in place of any loaded before and gives back its top web.
        /// </summary>
        public static SPWeb Load(string path)
        {
            webs.Clear();
            return Add(XElement.Load(path));
        }

        internal static SPWeb Add(XElement element)
        {
            SPWeb web = new SPWeb(element);
            webs[web.Url] = web;
            return web;
        }
    }
}
