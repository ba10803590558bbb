// Stand-in for the CAD host's .NET API. (DatabaseServices): walks a LISP argument list.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ResultBufferEnumerator : IEnumerator
    {
        private readonly List<TypedValue> _values;
        private int _index = -1;

        public ResultBufferEnumerator(List<TypedValue> values)
        {
            _values = values;
        }

        public TypedValue Current
        {
            get { return _values[_index]; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            return ++_index < _values.Count;
        }

        public void Reset()
        {
            _index = -1;
        }
    }
}
