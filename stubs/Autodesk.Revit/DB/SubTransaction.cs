// Stand-in for the BIM host's API (Autodesk.Revit.DB): a part of an open transaction that can be rolled back alone.
using System;

namespace Autodesk.Revit.DB
{
    public partial class SubTransaction : IDisposable
    {
        readonly Document _Document;
        Transaction _Transaction;
        int _Mark;

        public SubTransaction(Document document)
        {
            _Document = document;
        }

        public void Start()
        {
            _Transaction = _Document.OpenTransaction;
            if (_Transaction == null)
                throw new InvalidOperationException("A sub-transaction needs an open transaction.");
            _Mark = _Transaction.Undo.Count;
        }

        public void Commit()
        {
            _Transaction = null;
        }

        /// <summary>Undoes the changes made since Start.</summary>
        public void RollBack()
        {
            if (_Transaction == null)
                return;
            for (int i = _Transaction.Undo.Count - 1; i >= _Mark; i--)
            {
                _Transaction.Undo[i]();
                _Transaction.Undo.RemoveAt(i);
            }
            _Transaction = null;
        }

        public void Dispose()
        {
            RollBack();
        }
    }
}
