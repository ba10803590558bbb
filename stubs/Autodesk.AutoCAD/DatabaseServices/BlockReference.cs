// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): an insert of a block.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }

        public ObjectId BlockTableRecord { get; private set; }
    }
}
