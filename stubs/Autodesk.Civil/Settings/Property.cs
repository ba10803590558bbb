// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): a settings value.
namespace Autodesk.Civil.Settings
{
    public partial class Property<T>
    {
        public T Value { get; set; }
    }
}
