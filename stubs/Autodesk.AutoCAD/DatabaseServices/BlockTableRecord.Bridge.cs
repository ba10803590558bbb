// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the name of a block.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord
    {
        public string Name { get; set; }
    }
}
