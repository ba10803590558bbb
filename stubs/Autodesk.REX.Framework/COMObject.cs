// Stand-in for the extension framework (Autodesk.REX.Framework): a COM object made from its class id. There is no COM registry here: a
// class id is served by a loaded class carrying that Guid, else creation fails.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Autodesk.REX.Framework
{
    public partial class COMObject
    {
        public object Object { get; set; }

        public bool CreateClassId(string classId)
        {
            Object = CreateByClassId(classId);
            return Object != null;
        }

        public void Release()
        {
            Object = null;
        }

        internal static object CreateByClassId(string classId)
        {
            Guid id;
            if (!Guid.TryParse(classId, out id))
                return null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException) { continue; }
                foreach (Type type in types)
                {
                    GuidAttribute guid = (GuidAttribute)Attribute.GetCustomAttribute(type, typeof(GuidAttribute), false);
                    if (guid != null && type.IsClass && !type.IsAbstract && new Guid(guid.Value) == id)
                        return Activator.CreateInstance(type);
                }
            }
            return null;
        }
    }
}
