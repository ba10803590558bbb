// Stand-in for the CAD host's .NET API. (Runtime): LISP value type codes; Text is 5005, the code the plug-ins also test literally.
namespace Autodesk.AutoCAD.Runtime
{
    /// <summary>Type codes of the values in a LISP argument list (TypedValue.TypeCode).</summary>
    public enum LispDataType
    {
        None = 5000,
        Double = 5001,
        Point2d = 5002,
        Int16 = 5003,
        Angle = 5004,
        Text = 5005,
        ObjectId = 5006,
        SelectionSet = 5007,
        Orientation = 5008,
        Point3d = 5009,
        Int32 = 5010,
        Nil = 5019,
        T_atom = 5021,
        ListBegin = 5016,
        ListEnd = 5017,
    }
}
