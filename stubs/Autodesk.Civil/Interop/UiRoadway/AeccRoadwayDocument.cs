// Stand-in for the road COM type library (Autodesk.AECC.Interop.UiRoadway): a road document. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AECC.Interop.UiRoadway
{
    public partial interface AeccRoadwayDocument
    {
        string Name { get; }

        string FullName { get; }

        /// <summary>The drawing settings (units, ambient settings).</summary>
        dynamic Settings { get; }
    }
}
