// Stand-in for the extension framework (Autodesk.REX.Framework): what an extension keeps in the BIM host: its
// data stored in host elements.
namespace Autodesk.REX.Framework
{
    public partial class REXRevit
    {
        public REXRevit(REXExtension extension)
        {
            Parameters = new REXRevitParameters(extension);
        }

        public REXRevitParameters Parameters { get; private set; }
    }
}
