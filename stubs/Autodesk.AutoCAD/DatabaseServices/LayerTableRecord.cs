// Stand-in for the CAD host's .NET API. (DatabaseServices): a layer with its colour.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class LayerTableRecord : DBObject
    {
        public string Name { get; set; }

        public Autodesk.AutoCAD.Colors.Color Color { get; set; }
    }
}
