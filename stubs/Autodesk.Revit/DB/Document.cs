// Stand-in for the BIM host's API (Autodesk.Revit.DB): a project or family document: its elements by id, transactions,
// creation factories, family manager, loading families and saving to a file (a plain XML list of the
// elements, their parameters and the family types).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        // documents saved in this process, by full path, so that a family saved to a file can be loaded
        static readonly Dictionary<string, Document> Saved = new Dictionary<string, Document>(StringComparer.OrdinalIgnoreCase);

        readonly List<Element> _Elements = new List<Element>();
        int _NextId = 1;
        internal int OpenTransactions;

        public Document(Autodesk.Revit.ApplicationServices.Application application, string title, bool isFamilyDocument)
        {
            Application = application;
            Title = title;
            IsFamilyDocument = isFamilyDocument;
            Create = new Autodesk.Revit.Creation.Document(this);
            FamilyCreate = new Autodesk.Revit.Creation.FamilyItemFactory(this);
            FamilyManager = new FamilyManager(this);
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; private set; }
        public string Title { get; private set; }
        public string PathName { get; private set; } = "";
        public bool IsFamilyDocument { get; private set; }
        public bool IsModifiable { get { return OpenTransactions > 0; } }
        public Autodesk.Revit.Creation.Document Create { get; private set; }
        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate { get; private set; }
        public FamilyManager FamilyManager { get; private set; }

        public IEnumerable<Element> Elements { get { return _Elements; } }

        /// <summary>Adds a new element to the document; only inside a transaction.</summary>
        internal T Add<T>(T element) where T : Element
        {
            if (!IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not modifiable: no transaction is open.");
            element.Id = new ElementId(_NextId++);
            element.Document = this;
            _Elements.Add(element);
            return element;
        }

        internal int Mark() { return _Elements.Count; }

        internal void RollBackTo(int mark)
        {
            if (mark < _Elements.Count)
                _Elements.RemoveRange(mark, _Elements.Count - mark);
        }

        public Element GetElement(ElementId id)
        {
            return id == null ? null : _Elements.FirstOrDefault(e => e.Id == id);
        }

        public Element GetElement(Reference reference)
        {
            return reference == null ? null : GetElement(reference.ElementId);
        }

        /// <summary>An element by its unique id (the document title and the element id).</summary>
        public Element GetElement(string uniqueId)
        {
            return _Elements.FirstOrDefault(e => e.UniqueId == uniqueId);
        }

        public ICollection<ElementId> Delete(ElementId id)
        {
            return Delete(new[] { id });
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> ids)
        {
            if (!IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not modifiable: no transaction is open.");
            List<ElementId> deleted = new List<ElementId>(ids);
            _Elements.RemoveAll(e => deleted.Contains(e.Id));
            return deleted;
        }

        /// <summary>Combines solids of a family document into one.</summary>
        public GeomCombination CombineElements(CombinableElementArray elements)
        {
            return Add(new GeomCombination { Elements = elements.ToList(), Name = "Combination" });
        }

        /// <summary>Loads the family saved at the path into this project (its types become family symbols).</summary>
        public bool LoadFamily(string path, IFamilyLoadOptions options, out Family family)
        {
            family = null;
            Document familyDocument;
            if (!Saved.TryGetValue(Path.GetFullPath(path), out familyDocument))
                return false;
            string name = Path.GetFileNameWithoutExtension(path);
            Family existing = _Elements.OfType<Family>().FirstOrDefault(f => f.Name == name);
            if (existing != null)
            {
                bool overwrite;
                if (options == null || !options.OnFamilyFound(true, out overwrite))
                    return false;
                existing.FamilyDocument = familyDocument;
                family = existing;
                return true;
            }
            family = Add(new Family { Name = name, FamilyDocument = familyDocument, IsConceptualMassFamily = familyDocument.IsFamilyDocument });
            IEnumerable<string> types = familyDocument.FamilyManager.TypeNames.DefaultIfEmpty(name);
            foreach (string typeName in types)
            {
                FamilySymbol symbol = Add(new FamilySymbol { Name = typeName, Family = family });
                family.SymbolIds.Add(symbol.Id);
            }
            return true;
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(PathName))
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document has never been saved.");
            SaveAs(PathName);
        }

        /// <summary>Writes the document to the file (the elements with their kind, name and parameters, and the family types).</summary>
        public void SaveAs(string path)
        {
            path = Path.GetFullPath(path);
            XElement root = new XElement("Document", new XAttribute("Title", Title), new XAttribute("Family", IsFamilyDocument),
                FamilyManager.TypeNames.Select(t => new XElement("FamilyType", new XAttribute("Name", t))),
                FamilyManager.Parameters.Select(p => new XElement("FamilyParameter", new XAttribute("Name", p.Definition.Name), new XAttribute("Value", FamilyManager.GetValue(p) ?? ""))),
                _Elements.Select(e => new XElement(e.GetType().Name, new XAttribute("Id", e.Id.IntegerValue), new XAttribute("Name", e.Name ?? ""),
                    e.Parameters.Select(p => new XElement("Parameter", new XAttribute("Name", p.Definition.Name), new XAttribute("Value", p.Value ?? ""))))));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            root.Save(path);
            PathName = path;
            Title = Path.GetFileName(path);
            Saved[path] = this;
        }
    }
}
