// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the layer table of a drawing.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        private ObjectId _layerTableId;

        /// <summary>Made on first use, holding layer "0".</summary>
        public ObjectId LayerTableId
        {
            get
            {
                if (_layerTableId.IsNull)
                {
                    LayerTable table = new LayerTable();
                    _layerTableId = AddDBObject(table);
                    table.Add(new LayerTableRecord { Name = "0" });
                }
                return _layerTableId;
            }
        }
    }
}
