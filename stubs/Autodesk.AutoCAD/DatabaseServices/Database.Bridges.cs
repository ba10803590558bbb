// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the table of registered application names.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        private ObjectId _regAppTableId;

        public ObjectId RegAppTableId
        {
            get
            {
                if (_regAppTableId.IsNull)
                    _regAppTableId = AddDBObject(new RegAppTable());
                return _regAppTableId;
            }
        }
    }
}
