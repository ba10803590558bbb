// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the layers of a drawing.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The drawing's layers, in the order they were added; every drawing has layer "0".</summary>
    public partial class LayerTable : DBObject, IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> _layers = new List<ObjectId>();

        public ObjectId Add(LayerTableRecord layer)
        {
            ObjectId id = Database.AddDBObject(layer);
            _layers.Add(id);
            return id;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return _layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
