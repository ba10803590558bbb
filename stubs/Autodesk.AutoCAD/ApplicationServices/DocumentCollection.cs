// Stand-in for the CAD host's .NET API. (ApplicationServices): the open documents.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class DocumentCollection
    {
        /// <summary>The active document; the host sets it when it opens a drawing.</summary>
        public Document MdiActiveDocument { get; set; }
    }
}
