// Stand-in for the BIM host's API (Autodesk.Revit.DB): a part of an open transaction that can be rolled back alone.
using System;

namespace Autodesk.Revit.DB
{
    public partial class SubTransaction : IDisposable
    {
        readonly Document _Document;
        int _Mark;
        TransactionStatus _Status;

        public SubTransaction(Document document)
        {
            _Document = document;
        }

        public TransactionStatus Start()
        {
            if (!_Document.IsModifiable)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A sub-transaction needs an open transaction.");
            _Mark = _Document.Mark();
            return _Status = TransactionStatus.Started;
        }

        public TransactionStatus Commit() { return _Status = TransactionStatus.Committed; }

        public TransactionStatus RollBack()
        {
            if (_Status == TransactionStatus.Started)
                _Document.RollBackTo(_Mark);
            return _Status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (_Status == TransactionStatus.Started)
                RollBack();
        }
    }
}
