// Stand-in for the extension framework (Autodesk.REX.Framework): reads and sets the product data of a context.
namespace Autodesk.REX.Framework
{
    public partial class REXController
    {
        public static void SetProductVersion(ref REXContext context, string version)
        {
            context.Product.ProductVersion = version;
        }

        /// <summary>Name of the product folder: the host type and the version, e.g. "Civil3D 2017".</summary>
        public static string GetProductName(ref REXContext context)
        {
            return (context.Product.Type + " " + context.Product.VersionName).Trim();
        }
    }
}
