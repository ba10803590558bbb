// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's results.
namespace Autodesk.REX.Framework
{
    public partial class REXResults
    {
        public REXResults()
        {
        }

        public REXResults(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; private set; }
    }
}
