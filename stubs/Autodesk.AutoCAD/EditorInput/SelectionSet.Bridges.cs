// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): walking a selection's objects.
using System.Collections;
using System.Linq;

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class SelectionSet : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return _ids.Select(id => new SelectedObject(id)).ToList().GetEnumerator();
        }
    }
}
