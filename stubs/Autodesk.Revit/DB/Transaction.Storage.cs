// Stand-in for the BIM host's API (Autodesk.Revit.DB): a transaction on a document. Changes made
// while it is started are kept by Commit and undone by RollBack; disposing a started transaction
// rolls it back.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Transaction : IDisposable
    {
        private readonly Document _document;
        private bool _started;
        private bool _ended;
        internal readonly List<Action> Undo = new List<Action>();

        public Transaction(Document document)
            : this(document, null)
        {
        }

        public Transaction(Document document, string name)
        {
            _document = document;
            Name = name;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Start, Commit and RollBack return nothing here, while Revit's return a
        /// TransactionStatus.
        /// </summary>
        public void Start()
        {
            if (_started)
            {
                throw new InvalidOperationException("The transaction has already been started.");
            }
            _document.Open(this);
            _started = true;
        }

        public void Start(string name)
        {
            Name = name;
            Start();
        }

        public void Commit()
        {
            End();
        }

        public void RollBack()
        {
            End();
            for (int i = Undo.Count - 1; i >= 0; i--)
            {
                Undo[i]();
            }
        }

        public bool HasEnded()
        {
            return _ended;
        }

        private void End()
        {
            if (!_started || _ended)
            {
                throw new InvalidOperationException("The transaction is not started.");
            }
            _ended = true;
            _document.Close(this);
        }

        public void Dispose()
        {
            if (_started && !_ended)
            {
                RollBack();
            }
        }
    }
}
