// Stand-in for the BIM host's API (Autodesk.Revit.DB): a transaction: changes to the document are allowed while it is started; a roll back removes the
// elements added since it started.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Transaction : IDisposable
    {
        readonly Document _Document;
        string _Name;
        int _Mark;
        TransactionStatus _Status;

        public Transaction(Document document)
        {
            _Document = document;
        }

        public Transaction(Document document, string name)
            : this(document)
        {
            _Name = name;
        }

        public TransactionStatus Start()
        {
            if (_Document.IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is already open.");
            _Mark = _Document.Mark();
            _Document.OpenTransactions++;
            return _Status = TransactionStatus.Started;
        }

        public TransactionStatus Start(string name)
        {
            _Name = name;
            return Start();
        }

        public TransactionStatus Commit()
        {
            if (_Status == TransactionStatus.Started)
                _Document.OpenTransactions--;
            return _Status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_Status == TransactionStatus.Started)
            {
                _Document.RollBackTo(_Mark);
                _Document.OpenTransactions--;
            }
            return _Status = TransactionStatus.RolledBack;
        }

        public TransactionStatus GetStatus() { return _Status; }

        public void Dispose()
        {
            if (_Status == TransactionStatus.Started)
                RollBack();
        }
    }
}
