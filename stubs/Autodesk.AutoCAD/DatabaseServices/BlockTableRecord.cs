// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a block table record; model space, the only
// one here, holds the database's entities.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";

        public ObjectId AppendEntity(Entity entity)
        {
            entity.Database = Database;
            Database.Entities.Add(entity);
            entity.Handle.ToString();
            return entity.ObjectId;
        }

        internal void Remove(DBObject entity)
        {
            Database.Entities.Remove(entity);
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return Database.Entities.Select(item => item.ObjectId).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
