// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the kinds of profiles.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileType
    {
        ExistingGround = 0,
        FinishedGround = 1,
    }
}
