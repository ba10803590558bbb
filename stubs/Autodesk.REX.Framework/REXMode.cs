// Stand-in for the extension framework (Autodesk.REX.Framework): the mode an extension runs in (every name the parts use).
namespace Autodesk.REX.Framework
{
    public enum REXMode
    {
        DOCUMENT,
        eService,
        Stand,
        Revit,
        Civil3D
    }
}
