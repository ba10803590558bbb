// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the database's file and project names, its
// block table (model space is the database's entity list), objects that other libraries keep in
// it (not written to the drawing file) and transactions.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database : IDisposable
    {
        private readonly List<DBObject> _objects = new List<DBObject>();
        private long _lastHandle;
        private TransactionManager _transactionManager;
        private BlockTable _blockTable;

        public string Filename { get; set; }

        public string ProjectName { get; set; }

        public bool IsDisposed { get; private set; }

        public ObjectId BlockTableId
        {
            get
            {
                if (_blockTable == null)
                {
                    _blockTable = new BlockTable { Database = this };
                    _blockTable.Add(BlockTableRecord.ModelSpace, new BlockTableRecord { Database = this }.ObjectId);
                }
                return _blockTable.ObjectId;
            }
        }

        public TransactionManager TransactionManager
        {
            get { return _transactionManager ?? (_transactionManager = new TransactionManager(this)); }
        }

        /// <summary>All objects of the database: named objects, entities and the objects kept in it.</summary>
        public IEnumerable<DBObject> Objects
        {
            get { return NamedObjects.Values.Concat(Entities).Concat(_objects); }
        }

        internal long NextHandle()
        {
            return ++_lastHandle;
        }

        /// <summary>Keeps an object in this database (kept out of the drawing file) and returns its id.</summary>
        public ObjectId AddDBObject(DBObject dbObject)
        {
            if (dbObject.Database != this)
            {
                dbObject.Database = this;
                _objects.Add(dbObject);
                dbObject.Handle.ToString();
            }
            return dbObject.ObjectId;
        }

        /// <summary>Base origin of the world UCS for an orthographic view: the world origin.</summary>
        public Point3d WorldUcsBaseOrigin(OrthographicView view)
        {
            return new Point3d();
        }

        public Point3d WorldPaperspaceUcsBaseOrigin(OrthographicView view)
        {
            return new Point3d();
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
