// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): whether a surface profile follows its surface.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileUpdateType
    {
        Static,
        Active
    }
}
