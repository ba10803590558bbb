// Stand-in for the CAD host's .NET API.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document
    {
    }
}
