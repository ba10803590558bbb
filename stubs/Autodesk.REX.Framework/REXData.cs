// Stand-in for the extension framework (Autodesk.REX.Framework): an extension's data, which the framework saves
// and loads through the extension's OnSave/OnLoad.
using System.IO;
using System.Runtime.Serialization;

namespace Autodesk.REX.Framework
{
    public partial class REXData : REXExtensionObject
    {
        public REXData(REXExtension extension) : base(extension)
        {
        }

        protected virtual bool OnLoad(ref Stream dataStream, ref IFormatter dataFormater)
        {
            return true;
        }

        protected virtual bool OnSave(ref Stream dataStream, ref IFormatter dataFormater)
        {
            return true;
        }

        internal bool Load(ref Stream dataStream, ref IFormatter dataFormater)
        {
            return OnLoad(ref dataStream, ref dataFormater);
        }

        internal bool Save(ref Stream dataStream, ref IFormatter dataFormater)
        {
            return OnSave(ref dataStream, ref dataFormater);
        }
    }
}
