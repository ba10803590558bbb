// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the road application.
namespace Autodesk.Civil.ApplicationServices
{
    public partial class CivilApplication
    {
        /// <summary>The road document of the active drawing; null when no drawing is active.</summary>
        public static CivilDocument ActiveDocument
        {
            get
            {
                var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                return document != null ? CivilDocument.GetCivilDocument(document.Database) : null;
            }
        }
    }
}
