// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): an object's handle and id.
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObject : IDisposable
    {
        private static long _lastHandle;
        private long _handle;

        /// <summary>
        /// Given when the object enters a database (one after the other in each database), or
        /// the first time it is asked for.
        /// </summary>
        public long Handle
        {
            get { return _handle != 0 ? _handle : (_handle = Database != null ? Database.NextHandle() : ++_lastHandle); }
        }

        public ObjectId ObjectId
        {
            get { return new ObjectId(this); }
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
