// Stand-in for the extension framework (Autodesk.REX.Framework): the serializable part of an extension's data.
using System;
using System.Runtime.Serialization;

namespace Autodesk.REX.Framework
{
    [Serializable]
    public partial class REXExtensionDataSerializable : ISerializable
    {
        public REXExtensionDataSerializable()
        {
        }

        protected REXExtensionDataSerializable(SerializationInfo info, StreamingContext context)
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }
}
