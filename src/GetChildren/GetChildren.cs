/*
 * Renders each sub-site of the current site into the body div as a link plus its last item change
 * date. OnInit first builds the control tree, which creates wp_Body, and then wires Page_Load to
 * Load, so the body div exists before Page_Load appends to it. Entries are concatenated onto
 * InnerHtml in the order site.Webs yields them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Taxonomy;
using Microsoft.SharePoint.WebPartPages.Communication;
using Microsoft.SharePoint.Navigation;


namespace GetSubSites.GetChildren
{
    [ToolboxItemAttribute(false)]
    public partial class GetChildren : WebPart
    {    
        /// <summary>
        /// Web part that lists every direct sub-site of the current site, each with a
        /// link and its last item change date.
        /// </summary>
        public GetChildren()
        {
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            InitializeControl();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
            // The site is looked up by the current web's URL and disposed after the loop.
            SPWeb site = SharePointAbstractFactory.Get.Site(SPContext.Current.Web.Url);
                

            foreach (SPWeb web in site.Webs)
            {
                // Url and Title are HTML-encoded, but the date is written with the server's
                // default DateTime format.
                wp_Body.InnerHtml = wp_Body.InnerHtml + "<div class='wpitem'><div class='wpitemurl'><a href='" + System.Web.HttpUtility.HtmlEncode(web.Url) + "'> " + System.Web.HttpUtility.HtmlEncode(web.Title) + "</a></div><div class='wpitemdate'>" + web.LastItemModifiedDate.ToString() + "</div></div></br>";
                // Each sub-site web is disposed as soon as its entry is written.
                web.Dispose();
             }
            site.Dispose();
        }
    }
}
