// Stand-in for the extension framework (Autodesk.REX.Framework): the extension's data (REXData.OnSave/OnLoad)
// stored with a host element and read back from it.
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Autodesk.REX.Framework
{
    public partial class REXRevitParameters
    {
        static readonly ConditionalWeakTable<object, byte[]> Stored = new ConditionalWeakTable<object, byte[]>();
        readonly REXExtension _Extension;

        public REXRevitParameters(REXExtension extension)
        {
            _Extension = extension;
        }

        public bool SaveToHost(object host)
        {
            REXData data = _Extension.GetData();
            if (host == null || data == null)
                return false;
            using (MemoryStream memory = new MemoryStream())
            {
                Stream stream = memory;
                IFormatter formatter = new BinaryFormatter();
                if (!data.Save(ref stream, ref formatter))
                    return false;
                Stored.Remove(host);
                Stored.Add(host, memory.ToArray());
            }
            return true;
        }

        public bool LoadFromHost(object host)
        {
            byte[] bytes;
            REXData data = _Extension.GetData();
            if (host == null || data == null || !Stored.TryGetValue(host, out bytes))
                return false;
            Stream stream = new MemoryStream(bytes);
            IFormatter formatter = new BinaryFormatter();
            return data.Load(ref stream, ref formatter);
        }

        public bool RemoveFromHost(object host)
        {
            return host != null && Stored.Remove(host);
        }
    }
}
