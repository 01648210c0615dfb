using Microsoft.SharePoint;

namespace GetSubSites
{
    public class SharePointAbstractFactory
    {
        public static readonly SharePointAbstractFactory Get = new SharePointAbstractFactory();

        /// <summary>
        /// Opens the site at the given URL through SharePoint's object model.
        /// </summary>
        public SPWeb Site(string url)
        {
            return new SPSite(url).OpenWeb();
        }
    }
}
