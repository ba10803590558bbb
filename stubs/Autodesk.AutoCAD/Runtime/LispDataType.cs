// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Runtime): the type codes of LISP values
// (the codes are this stand-in's own; text is 5005, the code plug-ins also test as a number).
namespace Autodesk.AutoCAD.Runtime
{
    public enum LispDataType
    {
        Nil = 5019,
        Text = 5005,
        Int16 = 5003,
        Int32 = 5010,
        Double = 5001
    }
}
