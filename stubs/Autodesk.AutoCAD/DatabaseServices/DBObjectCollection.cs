// Stand-in for the CAD host's .NET API. (DatabaseServices): a list of database objects.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObjectCollection : Runtime.ItemList<DBObject>
    {
        public void Add(DBObject dbObject) { Items.Add(dbObject); }
    }
}
