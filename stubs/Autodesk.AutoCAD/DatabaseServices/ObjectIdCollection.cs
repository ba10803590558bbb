// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a list of object ids.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ObjectIdCollection : Runtime.ItemList<ObjectId>
    {
        public int Add(ObjectId id) { Items.Add(id); return Items.Count - 1; }
        public void Remove(ObjectId id) { Items.Remove(id); }
        public bool Contains(ObjectId id) { return Items.Contains(id); }
    }
}
