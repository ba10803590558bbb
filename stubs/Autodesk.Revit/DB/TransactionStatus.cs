// Stand-in for the BIM host's API (Autodesk.Revit.DB): the state of a transaction.
namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        Committed,
        RolledBack
    }
}
