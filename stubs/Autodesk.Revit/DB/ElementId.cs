// Stand-in for the BIM host's API (Autodesk.Revit.DB): an element's id in its document.
namespace Autodesk.Revit.DB
{
    public partial class ElementId
    {
        public ElementId(int value)
        {
            IntegerValue = value;
        }

        public int IntegerValue { get; private set; }

        public static ElementId InvalidElementId { get { return new ElementId(-1); } }

        public override bool Equals(object obj) { ElementId o = obj as ElementId; return o != null && o.IntegerValue == IntegerValue; }
        public override int GetHashCode() { return IntegerValue; }
        public override string ToString() { return IntegerValue.ToString(); }
        public static bool operator ==(ElementId a, ElementId b) { return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b)); }
        public static bool operator !=(ElementId a, ElementId b) { return !(a == b); }
    }
}
