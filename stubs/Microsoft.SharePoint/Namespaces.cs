// Stand-in for namespaces of SharePoint that the web parts import without using a type from them:
// one empty class in each lets the imports resolve.
namespace Microsoft.SharePoint.Administration
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.Client
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.Utilities
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.WebControls
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.Taxonomy
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.WebPartPages.Communication
{
    internal class Namespace
    {
    }
}

namespace Microsoft.SharePoint.Navigation
{
    internal class Namespace
    {
    }
}
