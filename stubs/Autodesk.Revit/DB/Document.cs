// Stand-in for the BIM host's API (Autodesk.Revit.DB): a project or family document: creation factories, family manager,
// adding and deleting elements inside a transaction, loading families, saving to the document file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        // family documents saved in this process, by full path
        static readonly Dictionary<string, Document> Saved = new Dictionary<string, Document>(StringComparer.OrdinalIgnoreCase);

        Autodesk.Revit.Creation.Document _Create;
        Autodesk.Revit.Creation.FamilyItemFactory _FamilyCreate;
        FamilyManager _FamilyManager;

        public Autodesk.Revit.ApplicationServices.Application Application { get; internal set; }
        public bool IsFamilyDocument { get; internal set; }
        public Autodesk.Revit.Creation.Document Create { get { return _Create ?? (_Create = new Autodesk.Revit.Creation.Document(this)); } }
        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate { get { return _FamilyCreate ?? (_FamilyCreate = new Autodesk.Revit.Creation.FamilyItemFactory(this)); } }
        public FamilyManager FamilyManager { get { return _FamilyManager ?? (_FamilyManager = new FamilyManager(this)); } }

        internal Transaction OpenTransaction { get { return _transaction; } }

        /// <summary>Adds a new element (removed again when the transaction is rolled back).</summary>
        internal T Add<T>(T element) where T : Element
        {
            // This stub throws System.InvalidOperationException when no transaction is open. Revit
            // throws its own ModificationOutsideTransactionException, so a catch written for one
            // of them will not catch the other.
            if (_transaction == null)
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            AddElement(element);
            Change(() => RemoveElement(element));
            return element;
        }

        public Element GetElement(ElementId id)
        {
            return ElementById(id);
        }

        /// <summary>An element by its unique id.</summary>
        public Element GetElement(string uniqueId)
        {
            return Elements.FirstOrDefault(e => e.UniqueId == uniqueId);
        }

        public ICollection<ElementId> Delete(ElementId id)
        {
            return Delete(new List<ElementId> { id });
        }

        public ICollection<ElementId> Delete(ICollection<ElementId> ids)
        {
            // Only the elements named by the ids are removed here. Revit's Delete also removes the
            // elements that depend on them and returns their ids too, but in this stub dependents
            // such as a family's symbols or instances stay in the document.
            List<ElementId> deleted = new List<ElementId>();
            foreach (ElementId id in ids.ToList())
            {
                Element element = ElementById(id);
                if (element == null)
                    continue;
                RemoveElement(element);
                Change(() => AddElement(element, id.IntegerValue));
                deleted.Add(id);
            }
            return deleted;
        }

        /// <summary>Combines solids of a family document into one.</summary>
        public GeomCombination CombineElements(CombinableElementArray elements)
        {
            return Add(new GeomCombination { Elements = elements.ToList(), Name = "Combination" });
        }

        /// <summary>Loads the family saved at the path into this project; its types become family symbols.</summary>
        public bool LoadFamily(string path, IFamilyLoadOptions options, out Family family)
        {
            family = null;
            if (!File.Exists(path))
                return false;
            Document familyDocument;
            if (!Saved.TryGetValue(Path.GetFullPath(path), out familyDocument))
                familyDocument = DocumentFile.Load(path);
            string name = Path.GetFileNameWithoutExtension(path);
            Family existing = Elements.OfType<Family>().FirstOrDefault(f => f.Name == name);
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
            foreach (string typeName in familyDocument.FamilyManager.TypeNames.DefaultIfEmpty(name))
            {
                FamilySymbol symbol = Add(new FamilySymbol { Name = typeName, FamilyId = family.Id });
                family.SymbolIds.Add(symbol.Id);
            }
            return true;
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(PathName))
                throw new InvalidOperationException("The document has never been saved.");
            SaveAs(PathName);
        }

        /// <summary>Writes the document file and takes its name.</summary>
        public void SaveAs(string path)
        {
            path = Path.GetFullPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            DocumentFile.Save(this, path);
            Title = Path.GetFileName(path);
            Saved[path] = this;
        }
    }
}
