// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the host opening a drawing file.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class DocumentCollection
    {
        /// <summary>Opens a drawing file as the active document (a missing file gives an empty drawing of that name).</summary>
        internal Document Open(string fileName)
        {
            Autodesk.AutoCAD.DatabaseServices.Database database = new Autodesk.AutoCAD.DatabaseServices.Database(fileName);
            if (System.IO.File.Exists(fileName))
                database.ReadDrawingFile(fileName);
            MdiActiveDocument = new Document(database, fileName);
            return MdiActiveDocument;
        }
    }
}
