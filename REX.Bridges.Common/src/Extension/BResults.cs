using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// The bridge extensions' results as the framework reads them.
    /// </summary>
    public class BResults : REXResults
    {
        public BResults(BExtension extension)
            : base(extension)
        {
        }
    }
}
