// Stand-in for the CAD host's .NET API. (DatabaseServices): the drawing database: its objects, file name, project name and transactions.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database : IDisposable
    {
        private readonly List<DBObject> _objects = new List<DBObject>();
        private long _nextHandle = 1;
        private TransactionManager _transactionManager;
        private ObjectId _blockTableId;

        /// <summary>A database of the drawing file; it starts with a block table holding model space.</summary>
        public Database(string filename, string projectName = "")
        {
            Filename = filename;
            ProjectName = projectName;
            var blockTable = new BlockTable();
            _blockTableId = AddDBObject(blockTable);
            blockTable.Add(BlockTableRecord.ModelSpace, AddDBObject(new BlockTableRecord()));
        }

        public string Filename { get; set; }

        public string ProjectName { get; set; }

        public bool IsDisposed { get; private set; }

        public ObjectId BlockTableId
        {
            get { return _blockTableId; }
        }

        public TransactionManager TransactionManager
        {
            get { return _transactionManager ?? (_transactionManager = new TransactionManager(this)); }
        }

        /// <summary>The objects in the order they were added.</summary>
        public IEnumerable<DBObject> Objects
        {
            get { return _objects; }
        }

        /// <summary>Stores the object, gives it the next handle and returns its id.</summary>
        public ObjectId AddDBObject(DBObject dbObject)
        {
            if (dbObject.Database != this)
            {
                dbObject.Database = this;
                dbObject.Handle = _nextHandle++;
                _objects.Add(dbObject);
            }
            return dbObject.ObjectId;
        }

        internal void Remove(DBObject dbObject)
        {
            _objects.Remove(dbObject);
            dbObject.Database = null;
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
