// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): a code set style.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class CodeSetStyle : StyleBase, IEnumerable<CodeSetStyleItem>
    {
        internal readonly List<CodeSetStyleItem> Items = new List<CodeSetStyleItem>();

        public IEnumerator<CodeSetStyleItem> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
