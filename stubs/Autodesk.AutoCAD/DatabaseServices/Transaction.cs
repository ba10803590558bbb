// Stand-in for the CAD host's .NET API.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Transaction
    {
    }
}
