// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the settings of alignments.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.Settings
{
    public partial class SettingsAlignment
    {
        internal SettingsAlignment(ObjectId styleId, ObjectId labelSetId)
        {
            StyleSettings = new SettingsAlignmentStyle(styleId, labelSetId);
        }

        public SettingsAlignmentStyle StyleSettings { get; private set; }
    }
}
