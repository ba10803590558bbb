// Stand-in for the extension framework (Autodesk.REX.Framework): the product part of a context: the host's type, version, objects and text data.
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public partial class REXContextProduct
    {
        public REXInterfaceType Type;
        public string VersionName = "";
        public string ProductVersion = "";
        public Dictionary<string, object> Objects = new Dictionary<string, object>();
        public Dictionary<string, string> Data = new Dictionary<string, string>();

        internal object MemberwiseCopy() { return MemberwiseClone(); }
    }
}
