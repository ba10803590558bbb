// Stand-in for the BIM host's API.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
    }
}
