// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment's entities in order; each has an id
// (its place, from 1), and names the entity after it (0 after the last).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentEntityCollection : IEnumerable<AlignmentEntity>
    {
        readonly List<AlignmentEntity> _Entities;

        internal AlignmentEntityCollection(List<AlignmentEntity> entities)
        {
            _Entities = entities;
            for (int i = 0; i < entities.Count; i++)
            {
                entities[i].EntityId = i + 1;
                entities[i].EntityAfter = i + 1 < entities.Count ? i + 2 : 0;
            }
        }

        public int Count { get { return _Entities.Count; } }

        /// <summary>The id of the first entity (0 when there is none).</summary>
        public int FirstEntity { get { return _Entities.Count > 0 ? 1 : 0; } }

        public AlignmentEntity EntityAtId(int id)
        {
            if (id < 1 || id > _Entities.Count)
                throw new Autodesk.Civil.EntityNotFoundException("No alignment entity has the id " + id + ".");
            return _Entities[id - 1];
        }

        public IEnumerator<AlignmentEntity> GetEnumerator() { return _Entities.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Entities.GetEnumerator(); }
    }
}
