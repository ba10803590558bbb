// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): walking a dictionary's entries (name and object id).
using System.Collections;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBDictionary : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            return _entries.Select(e => new DictionaryEntry(e.Key, e.Value)).ToList().GetEnumerator();
        }
    }
}
