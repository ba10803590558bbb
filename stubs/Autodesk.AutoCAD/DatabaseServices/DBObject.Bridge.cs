// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): erasing, extension dictionaries and persistent reactors of an object.
using System;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObject
    {
        private readonly ObjectIdCollection _reactors = new ObjectIdCollection();

        public ObjectId Id
        {
            get { return ObjectId; }
        }

        public bool IsErased { get; private set; }

        /// <summary>The object's own dictionary; ObjectId.Null until CreateExtensionDictionary.</summary>
        public ObjectId ExtensionDictionary { get; private set; }

        /// <summary>Only a database-resident object can get one.</summary>
        public void CreateExtensionDictionary()
        {
            if (Database == null)
            {
                throw new InvalidOperationException("The object is not in a database.");
            }
            if (ExtensionDictionary.IsNull)
            {
                ExtensionDictionary = Database.AddDBObject(new DBDictionary());
            }
        }

        /// <summary>Objects are always open for write here.</summary>
        public void UpgradeOpen()
        {
        }

        public void Erase(bool erasing)
        {
            IsErased = erasing;
        }

        /// <summary>The objects (groups) that hold this one.</summary>
        public ObjectIdCollection GetPersistentReactorIds()
        {
            return _reactors;
        }

        internal void AddPersistentReactor(ObjectId id)
        {
            if (!_reactors.Contains(id))
            {
                _reactors.Add(id);
            }
        }
    }
}
