// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): adding a block table record.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTable
    {
        /// <summary>Stores the record in this table's database under its name.</summary>
        public ObjectId Add(BlockTableRecord record)
        {
            var id = Database.AddDBObject(record);
            Add(record.Name, id);
            return id;
        }
    }
}
