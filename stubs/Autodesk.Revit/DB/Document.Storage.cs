// Stand-in for the BIM host's API (Autodesk.Revit.DB): a project or family document holding its
// elements by id. Changes are made inside a Transaction; the document file is read and written by
// DocumentFile.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private readonly Dictionary<int, Element> _byId = new Dictionary<int, Element>();
        private int _nextId = 1;
        private Transaction _transaction;

        public string Title { get; set; } = "Project1";

        public string PathName { get; internal set; } = "";

        public bool IsModifiable
        {
            get { return _transaction != null; }
        }

        /// <summary>The elements in the order they were added (the collector's order).</summary>
        internal IEnumerable<Element> Elements
        {
            get { return _elements; }
        }

        internal Element ElementById(ElementId id)
        {
            Element element;
            return id != null && _byId.TryGetValue(id.IntegerValue, out element) ? element : null;
        }

        /// <summary>Adds an element under the given id (from a file) or the next free one.</summary>
        internal T AddElement<T>(T element, int id = 0) where T : Element
        {
            if (id <= 0)
            {
                id = _nextId;
            }
            if (_byId.ContainsKey(id))
            {
                throw new InvalidOperationException("Element id " + id + " is already in use.");
            }
            _nextId = Math.Max(_nextId, id + 1);
            element.Id = new ElementId(id);
            element.Document = this;
            _elements.Add(element);
            _byId.Add(id, element);
            return element;
        }

        internal void RemoveElement(Element element)
        {
            _elements.Remove(element);
            _byId.Remove(element.Id.IntegerValue);
        }

        /// <summary>
        /// Records a change of the model; it must happen inside a started transaction, whose
        /// RollBack calls the undo actions in reverse order.
        /// </summary>
        internal void Change(Action undo)
        {
            if (_transaction == null)
            {
                throw new InvalidOperationException("Attempt to modify the model outside of transaction.");
            }
            _transaction.Undo.Add(undo);
        }

        internal void Open(Transaction transaction)
        {
            if (_transaction != null)
            {
                throw new InvalidOperationException("A transaction is already open in this document.");
            }
            _transaction = transaction;
        }

        internal void Close(Transaction transaction)
        {
            if (_transaction == transaction)
            {
                _transaction = null;
            }
        }
    }
}
