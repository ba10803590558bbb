// Stand-in for the CAD host's .NET API. (DatabaseServices): a block table record.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>A block (model space is one): the ids of the entities appended to it.</summary>
    public partial class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";

        private readonly List<ObjectId> _entities = new List<ObjectId>();

        public ObjectId AppendEntity(Entity entity)
        {
            var id = Database.AddDBObject(entity);
            _entities.Add(id);
            return id;
        }

        internal void Remove(ObjectId id)
        {
            _entities.Remove(id);
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return _entities.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
