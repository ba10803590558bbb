// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a named group of entities.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Group : DBObject
    {
        private readonly List<ObjectId> _entities = new List<ObjectId>();

        public Group(string name, bool selectable)
        {
            Name = name;
            Selectable = selectable;
        }

        public string Name { get; set; }

        public bool Selectable { get; set; }

        /// <summary>Inserts the entities at index; each one gets the group as persistent reactor.</summary>
        public void InsertAt(int index, ObjectIdCollection ids)
        {
            _entities.InsertRange(index, ids);
            foreach (var id in ids)
            {
                id.Object.AddPersistentReactor(ObjectId);
            }
        }

        /// <summary>The entities that are not erased.</summary>
        public ObjectId[] GetAllEntityIds()
        {
            return _entities.Where(id => !id.Object.IsErased).ToArray();
        }
    }
}
