// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the kind of a profile's vertical curve.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileEntityType
    {
        None,
        Tangent,
        ParabolaSymmetric,
        ParabolaAsymmetric,
        Circular
    }
}
