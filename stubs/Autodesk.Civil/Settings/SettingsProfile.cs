// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the settings of profiles.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.Settings
{
    public partial class SettingsProfile
    {
        internal SettingsProfile(ObjectId styleId, ObjectId labelSetId)
        {
            StyleSettings = new SettingsProfileStyle(styleId, labelSetId);
        }

        public SettingsProfileStyle StyleSettings { get; private set; }
    }
}
