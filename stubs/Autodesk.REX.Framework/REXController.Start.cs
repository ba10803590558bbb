// Stand-in for the extension framework (Autodesk.REX.Framework): reads and sets the product data of a context.
namespace Autodesk.REX.Framework
{
    public partial class REXController
    {
        public static void SetProductVersion(ref REXContext context, string version)
        {
            context.Product.ProductVersion = version;
        }

        /// <summary>Name of the product folder: the host and the version, e.g. "CadHost 2017".</summary>
        public static string GetProductName(ref REXContext context)
        {
            string host = context.Product.Type == REXInterfaceType.Civil3D ? "CadHost" : context.Product.Type == REXInterfaceType.Revit ? "BimHost" : context.Product.Type.ToString();
            return (host + " " + context.Product.VersionName).Trim();
        }
    }
}
