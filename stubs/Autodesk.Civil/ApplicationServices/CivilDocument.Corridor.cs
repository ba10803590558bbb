// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): a road document.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.Civil.Settings;
namespace Autodesk.Civil.ApplicationServices
{
    /// <summary>
    /// The road side of a drawing. It is read from the Civil element of the drawing file the first
    /// time it is asked for (see CivilDrawingReader) and its objects are stored in the drawing's
    /// database.
    /// </summary>
    public partial class CivilDocument : IDisposable
    {
        private static readonly Dictionary<Database, CivilDocument> Documents = new Dictionary<Database, CivilDocument>();

        public CivilDocument()
        {
            Settings = new SettingsRoot();
            Styles = new StylesRoot();
            CorridorCollection = new List<ObjectId>();
        }

        public SettingsRoot Settings { get; private set; }

        public StylesRoot Styles { get; private set; }

        public List<ObjectId> CorridorCollection { get; private set; }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }

        /// <summary>The road document of a database, read from its drawing file on first use.</summary>
        public static CivilDocument GetCivilDocument(Database database)
        {
            CivilDocument document;
            if (!Documents.TryGetValue(database, out document))
            {
                document = new CivilDocument();
                CivilDrawingReader.Read(database, document);
                Documents[database] = document;
            }
            return document;
        }
    }
}
