// Stand-in for SharePoint's SPContext: the host sets the current context and its web.
namespace Microsoft.SharePoint
{
    public class SPContext
    {
        public static SPContext Current { get; set; }

        public SPWeb Web { get; set; }
    }
}
