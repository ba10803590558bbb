// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Runtime): the type codes of LISP values
// (the codes are this stand-in's own).
namespace Autodesk.AutoCAD.Runtime
{
    public enum LispDataType
    {
        Nil = 1,
        Text,
        Int16,
        Int32,
        Double
    }
}
