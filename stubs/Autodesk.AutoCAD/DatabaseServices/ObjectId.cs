// Stand-in for the CAD host's .NET API. (DatabaseServices): an object id.
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Identifies an object of a database; it holds the object itself. ObjectId.Null holds none.
    /// </summary>
    public partial struct ObjectId
    {
        private readonly DBObject _object;

        public ObjectId(DBObject dbObject)
        {
            _object = dbObject;
        }

        public static ObjectId Null
        {
            get { return new ObjectId(); }
        }

        public bool IsNull
        {
            get { return _object == null; }
        }

        /// <summary>The object, or null for ObjectId.Null.</summary>
        public DBObject Object
        {
            get { return _object; }
        }

        public long Handle
        {
            get { return _object != null ? _object.Handle : 0; }
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return ReferenceEquals(a._object, b._object);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is ObjectId && this == (ObjectId)obj;
        }

        public override int GetHashCode()
        {
            return Handle.GetHashCode();
        }

        /// <summary>"(handle)", as the host writes object ids.</summary>
        public override string ToString()
        {
            return "(" + Handle + ")";
        }
    }
}
