// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the entries of a dictionary, for the drawing file.
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBDictionary
    {
        internal IEnumerable<KeyValuePair<string, ObjectId>> Entries
        {
            get { return _entries; }
        }
    }
}
