// Stand-in for the extension framework (Autodesk.REX.Framework): the entries of an errors list.
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public partial class REXErrorsEngine
    {
        public partial class Entry
        {
            public string Name;
            public string Description;
            public string ToolTipText;
            public object Tag;
            public REXErrorLevel Level;
        }

        public readonly List<Entry> Entries = new List<Entry>();

        public void Add(Entry entry)
        {
            Entries.Add(entry);
        }
    }
}
