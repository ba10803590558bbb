// Stand-in for the CAD host's .NET API. (DatabaseServices): a drawable object with colour and layer.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Entity : DBObject
    {
        public Autodesk.AutoCAD.Colors.Color Color { get; set; }

        public ObjectId LayerId { get; set; }
    }
}
