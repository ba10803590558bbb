// Stand-in for the extension framework (Autodesk.REX.Framework): the extension's data (REXData.OnSave/OnLoad)
// stored with a host element and read back from it: one entry per element and serialization type, an
// extensible-storage entity of the type's schema, so that it is kept in the document file.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.REX.Framework
{
    public partial class REXRevitParameters
    {
        readonly REXExtension _Extension;

        public REXRevitParameters(REXExtension extension)
        {
            _Extension = extension;
        }

        public bool SaveToHost(Element host)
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
                Entity entity = new Entity(SchemaOf(data));
                entity.Set("Data", Convert.ToBase64String(memory.ToArray()));
                host.SetEntity(entity);
            }
            return true;
        }

        public bool LoadFromHost(Element host)
        {
            REXData data = _Extension.GetData();
            Entity entity = host == null || data == null ? null : host.GetEntity(SchemaOf(data));
            if (entity == null)
                return false;
            Stream stream = new MemoryStream(Convert.FromBase64String(entity.Get<string>(entity.Schema.GetField("Data"))));
            IFormatter formatter = new BinaryFormatter();
            return data.Load(ref stream, ref formatter);
        }

        public bool RemoveFromHost(Element host)
        {
            REXData data = _Extension.GetData();
            return host != null && data != null && host.DeleteEntity(SchemaOf(data));
        }

        /// <summary>
        /// The schema of the data's current serialization type (its GUID made from the type's name). The type is the
        /// data's public property DataSerializationType (the bridge library's data has one, set by the serialization
        /// under way), read by reflection, as the framework cannot know the library's type; none without it.
        /// </summary>
        static Schema SchemaOf(REXData data)
        {
            System.Reflection.PropertyInfo property = data.GetType().GetProperty("DataSerializationType");
            string name = "REXData" + (property == null ? "" : property.GetValue(data, null).ToString());
            Guid guid;
            using (MD5 md5 = MD5.Create())
                guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name)));
            Schema schema = Schema.Lookup(guid);
            if (schema != null)
                return schema;
            using (SchemaBuilder builder = new SchemaBuilder(guid))
            {
                builder.SetSchemaName(name);
                builder.AddSimpleField("Data", typeof(string));
                return builder.Finish();
            }
        }
    }
}
