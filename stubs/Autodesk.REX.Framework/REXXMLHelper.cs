// Stand-in for the extension framework (Autodesk.REX.Framework): the base of the framework's XML descriptions.
namespace Autodesk.REX.Framework
{
    public partial class REXXMLHelper
    {
    }
}
