// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the label set styles of a document.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.ApplicationServices
{
    public partial class LabelSetStylesRoot
    {
        private readonly ObjectIdCollection _alignmentLabelSetStyles = new ObjectIdCollection();
        private readonly ObjectIdCollection _profileLabelSetStyles = new ObjectIdCollection();

        public ObjectIdCollection AlignmentLabelSetStyles
        {
            get { return _alignmentLabelSetStyles; }
        }

        public ObjectIdCollection ProfileLabelSetStyles
        {
            get { return _profileLabelSetStyles; }
        }
    }
}
