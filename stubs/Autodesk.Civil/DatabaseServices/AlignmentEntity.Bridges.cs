// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an entity's id and the id of the entity after it.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentEntity
    {
        public int EntityId { get; internal set; }

        /// <summary>The id of the next entity of the alignment; 0 for the last.</summary>
        public int EntityAfter { get; internal set; }
    }
}
