// Stand-in for the CAD host's .NET API.
namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public partial class Application
    {
    }
}
