// Stand-in for the BIM host's API (Autodesk.Revit.ApplicationServices): the application's creation factory, its
// open documents, new family documents and documents opened from their files.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        readonly List<Document> _Documents = new List<Document>();

        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();

        /// <summary>The documents this application opened or created.</summary>
        public IEnumerable<Document> Documents { get { return _Documents; } }

        /// <summary>A new, unsaved family document made from a template file.</summary>
        public Document NewFamilyDocument(string templateFileName)
        {
            Document document = new Document { Application = this, Title = Path.GetFileNameWithoutExtension(templateFileName) + "1", IsFamilyDocument = true };
            _Documents.Add(document);
            return document;
        }

        /// <summary>Opens a document file (the one already open under that path, if any).</summary>
        public Document OpenDocumentFile(string fileName)
        {
            string path = Path.GetFullPath(fileName);
            Document document = _Documents.FirstOrDefault(d => string.Equals(d.PathName, path, System.StringComparison.OrdinalIgnoreCase));
            if (document == null)
            {
                document = DocumentFile.Load(path);
                document.Application = this;
                _Documents.Add(document);
            }
            return document;
        }
    }
}
