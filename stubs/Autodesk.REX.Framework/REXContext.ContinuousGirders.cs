// Stand-in for the extension framework (Autodesk.REX.Framework): a copy of a context for another extension that one
// extension runs inside itself.
namespace Autodesk.REX.Framework
{
    public partial class REXContext
    {
        /// <summary>A copy of the source (as the one-argument copy); without copyExtension the copy's extension data starts empty.</summary>
        public REXContext(REXContext source, bool copyExtension) : this(source)
        {
            Extension = copyExtension ? source.Extension : new REXContextExtension();
        }
    }
}
