// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a value with its type code.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; private set; }

        public object Value { get; private set; }
    }
}
