// Stand-in for the CAD host's .NET API. (DatabaseServices): base of every database object.
using System;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An object stored in a database, with the handle the database gave it.</summary>
    public partial class DBObject : IDisposable
    {
        public long Handle { get; internal set; }

        public Database Database { get; internal set; }

        public ObjectId ObjectId
        {
            get { return Database != null ? new ObjectId(this) : ObjectId.Null; }
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
