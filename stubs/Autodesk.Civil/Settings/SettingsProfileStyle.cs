// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the default style and label set of new profiles.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.Settings
{
    public partial class SettingsProfileStyle
    {
        internal SettingsProfileStyle(ObjectId styleId, ObjectId labelSetId)
        {
            ProfileStyleId = new Property<ObjectId> { Value = styleId };
            ProfileLabelSetId = new Property<ObjectId> { Value = labelSetId };
        }

        public Property<ObjectId> ProfileStyleId { get; private set; }

        public Property<ObjectId> ProfileLabelSetId { get; private set; }
    }
}
