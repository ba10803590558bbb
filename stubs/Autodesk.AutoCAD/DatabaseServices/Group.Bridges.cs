// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): adding one entity to a group.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Group
    {
        public void Append(ObjectId id)
        {
            _entities.Add(id);
            id.Object.AddPersistentReactor(ObjectId);
        }
    }
}
