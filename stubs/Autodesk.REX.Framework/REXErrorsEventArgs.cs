// Stand-in for the extension framework (Autodesk.REX.Framework): the entry picked in the errors list.
using System;

namespace Autodesk.REX.Framework
{
    public partial class REXErrorsEventArgs : EventArgs
    {
        public REXErrorsEventArgs(object tag)
        {
            Tag = tag;
        }

        /// <summary>The tag the entry was added with.</summary>
        public object Tag { get; private set; }
    }
}
