// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): a list of integers.
namespace Autodesk.AutoCAD.Geometry
{
    public partial class Int32Collection : Runtime.ItemList<int>
    {
        public int Add(int value) { Items.Add(value); return Items.Count - 1; }
        public void Clear() { Items.Clear(); }
    }
}
