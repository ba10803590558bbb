// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a result buffer is a sequence of
// its typed values (callers query it with LINQ).
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ResultBuffer : IEnumerable
    {
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
