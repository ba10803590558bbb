// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): what a code set style item styles.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public enum SubassemblySubentityStyleType
    {
        Point = 0,
        Link = 1,
        Shape = 2,
    }
}
