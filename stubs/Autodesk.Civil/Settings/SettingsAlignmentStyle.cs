// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the default style and label set of new alignments.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.Settings
{
    public partial class SettingsAlignmentStyle
    {
        internal SettingsAlignmentStyle(ObjectId styleId, ObjectId labelSetId)
        {
            AlignmentStyleId = new Property<ObjectId> { Value = styleId };
            AlignmentLabelSetId = new Property<ObjectId> { Value = labelSetId };
        }

        public Property<ObjectId> AlignmentStyleId { get; private set; }

        public Property<ObjectId> AlignmentLabelSetId { get; private set; }
    }
}
