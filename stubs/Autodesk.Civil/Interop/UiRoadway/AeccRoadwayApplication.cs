// Stand-in for the road COM type library (Autodesk.AECC.Interop.UiRoadway): the road application object. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AECC.Interop.UiRoadway
{
    public partial interface AeccRoadwayApplication
    {
        object ActiveDocument { get; }

        /// <summary>The CAD application object it belongs to.</summary>
        dynamic Application { get; }
    }
}
