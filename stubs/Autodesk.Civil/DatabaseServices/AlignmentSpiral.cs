// Stand-in for the CAD host's road API.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSpiral
    {
    }
}
