// Stand-in for the extension framework (Autodesk.REX.Framework): the CAD host's application object, when the framework
// runs inside the CAD host (null elsewhere).
namespace Autodesk.REX.Framework
{
    public static partial class Civil3D
    {
        public static object ApplicationAutoCAD { get; set; }
    }
}
