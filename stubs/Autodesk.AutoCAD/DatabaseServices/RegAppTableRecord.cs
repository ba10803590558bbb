// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a registered application name.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class RegAppTableRecord : DBObject
    {
        public string Name { get; set; }
    }
}
