// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the codes of a calculated point, link or shape.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CorridorCodeCollection : IEnumerable<string>
    {
        private readonly List<string> _codes;

        public CorridorCodeCollection(IEnumerable<string> codes)
        {
            _codes = codes.ToList();
        }

        public int Count
        {
            get { return _codes.Count; }
        }

        public string this[int index]
        {
            get { return _codes[index]; }
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _codes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
