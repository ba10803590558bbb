// Stand-in for the CAD host's road API.
namespace Autodesk.Civil.ApplicationServices
{
    public partial class CivilDocument
    {
    }
}
