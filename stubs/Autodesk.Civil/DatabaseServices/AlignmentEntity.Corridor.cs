// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment entity.
using System;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// One entity of an alignment. A line, arc or spiral entity has one sub-entity of the same
    /// geometry; the sub-entities are reached through the indexer.
    /// </summary>
    public partial class AlignmentEntity : AlignmentGeometry
    {
        public AlignmentEntityType EntityType { get; internal set; }

        public int SubEntityCount
        {
            get { return 1; }
        }

        public AlignmentSubEntity this[int index]
        {
            get
            {
                if (index != 0)
                    throw new ArgumentOutOfRangeException("index");
                switch (EntityType)
                {
                    case AlignmentEntityType.Line: return new AlignmentSubEntityLine { Element = Element };
                    case AlignmentEntityType.Arc: return new AlignmentSubEntityArc { Element = Element };
                    default: return new AlignmentSubEntitySpiral { Element = Element };
                }
            }
        }
    }
}
