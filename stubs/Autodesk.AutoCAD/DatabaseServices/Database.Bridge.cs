// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the group dictionary and purging.
using System.Linq;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        private ObjectId _groupDictionaryId;

        public ObjectId GroupDictionaryId
        {
            get
            {
                if (_groupDictionaryId.IsNull)
                {
                    _groupDictionaryId = AddDBObject(new DBDictionary());
                }
                return _groupDictionaryId;
            }
        }

        /// <summary>Leaves in ids only the objects that can be purged: those erased.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            foreach (var id in ids.ToArray())
            {
                if (id.IsNull || !id.Object.IsErased)
                {
                    ids.Remove(id);
                }
            }
        }
    }
}
