// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the enumerator of a result buffer
// as a plain enumerator.
using System.Collections;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ResultBufferEnumerator : IEnumerator
    {
        object IEnumerator.Current
        {
            get { return Current; }
        }
    }
}
