// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): opening an object, erased or not.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Transaction
    {
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (!openErased && !id.IsNull && id.Object.IsErased)
                throw new System.InvalidOperationException("The object is erased.");
            return GetObject(id, mode);
        }
    }
}
