// Stand-in for the CAD host's .NET API. (DatabaseServices): a 3D solid, as a plain stand-in of a solid modeller.
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// A 3D solid. No solid modeller stands behind it: it keeps the file and the text of the body it
    /// was read from, and (as every entity) the transform applied to it.
    /// </summary>
    public partial class Solid3d : Entity
    {
        public string SourceFile { get; set; }

        public int SourceIndex { get; set; }

        public string SourceText { get; set; }
    }
}
