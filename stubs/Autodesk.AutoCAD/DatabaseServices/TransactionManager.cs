// Stand-in for the CAD host's .NET API. (DatabaseServices): starts transactions on a database.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class TransactionManager
    {
        private readonly Database _database;

        public TransactionManager(Database database)
        {
            _database = database;
        }

        public Transaction StartTransaction()
        {
            return new Transaction(_database);
        }
    }
}
