// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.Land): a drawing as the road API sees it.
namespace Autodesk.AECC.Interop.Land
{
    public partial class AeccDocument
    {
        internal AeccDocument(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            Document = document;
            Settings = new AeccSettingsRoot();
        }

        internal Autodesk.AutoCAD.ApplicationServices.Document Document { get; private set; }

        public AeccSettingsRoot Settings { get; private set; }
    }
}
