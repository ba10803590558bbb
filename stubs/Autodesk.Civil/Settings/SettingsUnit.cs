// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the unit setting of one kind of value.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsUnit<T>
    {
        public SettingsUnit()
        {
            Unit = new Property<T>();
        }

        public Property<T> Unit { get; private set; }
    }
}
