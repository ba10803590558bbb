/*
 * Pairs a drawing object's ObjectId with its display text; both are set once in the constructor
 * and exposed read-only.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace REX.Bridges.Common.CivilSupport
{
    public class ComboItem
    {
        private ObjectId id;
        private string displayName;

        public ObjectId ObjectId { get { return id; } }
        public string DisplayName { get { return displayName; } }

        public ComboItem(ObjectId id, string displayName)
        {
            this.displayName = displayName;
            this.id = id;
        }
    }
}
