// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.UiLand): the road application object that
// the host's COM application hands out by this ProgId; it shares the host's preferences and
// documents.
using System.Globalization;
using System.Runtime.InteropServices;
using Autodesk.AECC.Interop.Land;
using Autodesk.AutoCAD.Interop;

namespace Autodesk.AECC.Interop.UiLand
{
    [ProgId("AeccXUiLand.AeccApplication")]
    public partial class AeccApplication
    {
        private AcadApplication Host
        {
            get { return (AcadApplication)Autodesk.AutoCAD.ApplicationServices.Application.AcadApplication; }
        }

        public AcadPreferences Preferences
        {
            get { return Host.Preferences; }
        }

        /// <summary>The locale of the host's user interface.</summary>
        public int LocaleId
        {
            get { return CultureInfo.CurrentUICulture.LCID; }
        }

        /// <summary>The active drawing; null when none is open.</summary>
        public AeccDocument ActiveDocument
        {
            get
            {
                Autodesk.AutoCAD.ApplicationServices.Document document = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                return document == null ? null : new AeccDocument(document);
            }
        }
    }
}
