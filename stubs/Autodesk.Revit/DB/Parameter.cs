// Stand-in for the BIM host's API (Autodesk.Revit.DB): a parameter of an element, storing its value.
namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        internal object Value;

        internal Parameter(Element element, string name, StorageType storageType, ParameterType parameterType)
        {
            Element = element;
            StorageType = storageType;
            Definition = new Definition { Name = name, ParameterType = parameterType };
        }

        public Element Element { get; private set; }
        public Definition Definition { get; private set; }
        public StorageType StorageType { get; private set; }
        public bool IsReadOnly { get; internal set; }

        public double AsDouble() { return Value is double ? (double)Value : System.Convert.ToDouble(Value ?? 0.0); }
        public int AsInteger() { return Value is int ? (int)Value : System.Convert.ToInt32(Value ?? 0); }
        public string AsString() { return Value as string; }
        public ElementId AsElementId() { return Value as ElementId ?? ElementId.InvalidElementId; }

        public bool Set(double value) { Value = value; return true; }
        public bool Set(int value) { Value = value; return true; }
        public bool Set(string value) { Value = value; return true; }
        public bool Set(ElementId value) { Value = value; return true; }
    }
}
