// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the alignment and profile styles of a document.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.ApplicationServices
{
    public partial class StylesRoot
    {
        private readonly ObjectIdCollection _alignmentStyles = new ObjectIdCollection();
        private readonly ObjectIdCollection _profileStyles = new ObjectIdCollection();
        private readonly LabelSetStylesRoot _labelSetStyles = new LabelSetStylesRoot();

        public ObjectIdCollection AlignmentStyles
        {
            get { return _alignmentStyles; }
        }

        public ObjectIdCollection ProfileStyles
        {
            get { return _profileStyles; }
        }

        public LabelSetStylesRoot LabelSetStyles
        {
            get { return _labelSetStyles; }
        }
    }
}
