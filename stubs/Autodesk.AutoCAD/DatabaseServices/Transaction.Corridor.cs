// Stand-in for the CAD host's .NET API. (DatabaseServices): a transaction on the drawing database.
using System;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Objects added inside a transaction stay in the database only if it is committed; Abort, or
    /// Dispose without Commit, removes them again.
    /// </summary>
    public partial class Transaction : IDisposable
    {
        private readonly Database _database;
        private readonly List<DBObject> _added = new List<DBObject>();
        private bool _ended;

        public Transaction(Database database)
        {
            _database = database;
        }

        public bool IsDisposed { get; private set; }

        /// <summary>The object of the id; null for ObjectId.Null.</summary>
        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            if (IsDisposed)
                throw new ObjectDisposedException("Transaction");
            return id.Object;
        }

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (add)
            {
                _database.AddDBObject(obj);
                _added.Add(obj);
            }
        }

        public void Commit()
        {
            _ended = true;
        }

        public void Abort()
        {
            if (!_ended)
            {
                foreach (var obj in _added)
                {
                    foreach (var record in _database.Objects.OfType<BlockTableRecord>())
                        record.Remove(obj.ObjectId);
                    _database.Remove(obj);
                }
                _ended = true;
            }
        }

        public void Dispose()
        {
            Abort();
            IsDisposed = true;
        }
    }
}
