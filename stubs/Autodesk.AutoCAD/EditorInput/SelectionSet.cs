// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the objects a selection prompt returned.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class SelectionSet
    {
        private readonly ObjectId[] _ids;

        internal SelectionSet(ObjectId[] ids)
        {
            _ids = ids;
        }

        public int Count
        {
            get { return _ids.Length; }
        }

        public ObjectId[] GetObjectIds()
        {
            return (ObjectId[])_ids.Clone();
        }
    }
}
