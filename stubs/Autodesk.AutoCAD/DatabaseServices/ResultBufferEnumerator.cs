// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): walks a result buffer's values.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ResultBufferEnumerator
    {
        private readonly List<TypedValue> values;
        private int index = -1;

        internal ResultBufferEnumerator(List<TypedValue> values)
        {
            this.values = values;
        }

        public TypedValue Current
        {
            get { return values[index]; }
        }

        public bool MoveNext()
        {
            return ++index < values.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
