/*
 * Renders into the body div only those sub-sites of the current site whose "Project Status" list
 * marks the project as not open, using the same link-and-date markup as the sub-site listing.
 * OnInit builds the control tree and creates wp_Body before Load fires Page_Load.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Administration;
using Microsoft.SharePoint.Client;
using Microsoft.SharePoint.Utilities;
using Microsoft.SharePoint.WebControls;
using Microsoft.SharePoint.Taxonomy;
using Microsoft.SharePoint.WebPartPages.Communication;
using Microsoft.SharePoint.Navigation;


namespace GetSubSites.GetClosedProjects
{
    [ToolboxItemAttribute(false)]
    public partial class GetClosedProjects : WebPart
    {
        public GetClosedProjects()
        {
        }
        

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            InitializeControl();
            
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            SPWeb site = SharePointAbstractFactory.Get.Site(SPContext.Current.Web.Url);

            foreach (SPWeb web in site.Webs)
            {
                try
                {

                    // Only the first list item is checked, and only the exact text "False" counts
                    // as closed. A sub-site without the list, without any item, or with an empty
                    // Open value throws. The empty catch skips that sub-site, so it appears in
                    // neither this listing nor the open one.
                    if (web.Lists["Project Status"].Items[0]["Open"].ToString() == "False")
                    {
                        wp_Body.InnerHtml = wp_Body.InnerHtml + "<div class='wpitem'><div class='wpitemurl'><a href='" + System.Web.HttpUtility.HtmlEncode(web.Url) + "'> " + System.Web.HttpUtility.HtmlEncode(web.Title) + "</a></div><div class='wpitemdate'>" + web.LastItemModifiedDate.ToString() + "</div></div></br>";

                    }
                }
                catch (Exception)
                {
                }
                // This call is outside the try, so a sub-site that threw is still disposed.
                web.Dispose();
            }
            site.Dispose();
        }

    }
}
