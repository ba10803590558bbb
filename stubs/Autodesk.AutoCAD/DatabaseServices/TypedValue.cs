// Stand-in for the CAD host's .NET API. (DatabaseServices): a typed value.
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>One value of a LISP argument list with its type code.</summary>
    public partial struct TypedValue
    {
        public TypedValue(int typeCode, object value)
        {
            TypeCode = (short)typeCode;
            Value = value;
        }

        public short TypeCode { get; private set; }

        public object Value { get; private set; }

        public override string ToString()
        {
            return "(" + TypeCode + "," + Value + ")";
        }
    }
}
