// Stand-in for SharePoint's SPWeb, SPList and SPListItem, read from a Web element of the content
// file: nested Web elements are its direct sub-sites, List elements its lists, and each Item's
// attributes that item's field values.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    public class SPWeb : IDisposable
    {
        internal SPWeb(XElement element)
        {
            Url = (string)element.Attribute("Url");
            Title = (string)element.Attribute("Title");
            LastItemModifiedDate = (DateTime)element.Attribute("LastItemModifiedDate");
            Lists = element.Elements("List").ToDictionary(list => (string)list.Attribute("Title"), list => new SPList(list));
            Webs = element.Elements("Web").Select(SPSite.Add).ToList();
        }

        public string Url { get; private set; }

        public string Title { get; private set; }

        public DateTime LastItemModifiedDate { get; private set; }

        public List<SPWeb> Webs { get; private set; }

        /// <summary>
        /// As in SharePoint, a title that the web lacks throws.
        /// </summary>
        public Dictionary<string, SPList> Lists { get; private set; }

        /// <summary>
        /// SharePoint releases the web's native request here; the stand-in holds none.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class SPList
    {
        internal SPList(XElement element)
        {
            Items = element.Elements("Item").Select(item => new SPListItem(item)).ToList();
        }

        /// <summary>
        /// As in SharePoint, an index past the end throws.
        /// </summary>
        public List<SPListItem> Items { get; private set; }
    }

    public class SPListItem
    {
        private readonly XElement element;

        internal SPListItem(XElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The field's value; null where it is empty or absent, as in SharePoint.
        /// </summary>
        public object this[string field]
        {
            get
            {
                string value = (string)element.Attribute(field);
                return string.IsNullOrEmpty(value) ? null : value;
            }
        }
    }
}
