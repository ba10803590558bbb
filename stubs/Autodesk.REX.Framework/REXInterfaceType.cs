// Stand-in for the extension framework (Autodesk.REX.Framework): the host product an extension runs for; the CAD host's road product goes by three names.
namespace Autodesk.REX.Framework
{
    public enum REXInterfaceType
    {
        REX_GUI,
        REX_FERIX,
        BRIDGE,
        Road,
        Revit,
        Civil3D,
        INTERFACE_LDTERNAL,
        eAutodeskCivil3D = Civil3D,
        AutoCAD_Civil3D = Civil3D
    }
}
