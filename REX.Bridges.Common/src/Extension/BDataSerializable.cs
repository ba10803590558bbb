/*
 * Saves and restores selected parts of a BData object through .NET serialization. Each part is
 * written as a Base64 string of BinaryFormatter bytes under its own key. GetObjectData writes the
 * Road, Bridge, RoadHostId and Other parts that DataRef.DataSerializationType selects. The
 * protected constructor reads them back into a BData taken from the streaming context rather than
 * into a new object. Private helper pairs convert between objects and Base64 text, and the
 * IBExtensionChildObject members reach the extension through that same BData.
 */
using System;
using System.Linq;
using System.Text;
using REX.Common;
using Autodesk.REX.Framework;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge;
using RoadDataModel.Road;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace REX.Bridges.Common.Extension
{
    [Serializable]
    public class BDataSerializable : REXExtensionDataSerializable, IBExtensionChildObject
    {
        /// <summary>
        /// Stores only the reference, so the BData contents are read when GetObjectData runs, not
        /// when this object is built.
        /// </summary>
        public BDataSerializable(BData data)
        {
            _DataRef = data;
        }

        BData _DataRef;
        /// <summary>
        /// Virtual so derived types can supply the BData; every serialization step and extension
        /// property reads through this property rather than the field.
        /// </summary>
        protected virtual BData DataRef
        {
            get { return _DataRef; }
        }

        /// <summary>
        /// Deserialization constructor: the context must be dictionarised and hold a "DataRef"
        /// entry of type BData, otherwise it fails through BException before any part is read; the
        /// parts are then written into that existing object.
        /// </summary>
        protected BDataSerializable(SerializationInfo info, StreamingContext context)
        {
            // Attached before any BinaryFormatter call below, so assembly lookups raised while
            // deserializing the parts can be answered by the handler.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            
            if (!context.IsDictionarised())
            {            
                BException.ThrowExceptionStreamingContextIsNotDictionarised();
            }
            object dataRef;
            if (!context.TryGetValue("DataRef", out dataRef))
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("DataRef");
            }
            _DataRef = dataRef as BData;
            if (_DataRef == null)
            {
                BException.ThrowArgumentExceptionStreamingContextDoesNotContainEntry("DataRef", typeof(BData));
            }

            // One formatter serves all four parts and starts with BAllowedTypesBinder; because the
            // Road step replaces Binder when the conversion binder is non-null, Bridge and Other
            // are then read with that replacement binder.
            var binaryFormater = new BinaryFormatter(null, context) { Binder = new BAllowedTypesBinder() };
            var typeToDeserialize = DataRef.DataSerializationType;

            // Each selected part is handled on its own; when its key is absent the property is
            // still assigned a default, and the missing entry is recorded only when
            // Extension.Debug is on.
            if (typeToDeserialize.Contains(BDataSerializationTypes.BDataRoad))
            {
                RoadPart road = null;
                if (!info.Contains("Road", typeof(String)))
                {
                    if (Extension.Debug)
                    {
                        Extension.Errors.AddErrorSerializationInfoDoesNotContaintEntry("Road");
                    }
                }
                else
                {
                    var base64Road = info.GetString("Road");

                    road = Base64StringByteArray<RoadPart>(base64Road, Extension.GetConversionBinder(), binaryFormater);
                }
                // Assigned even when the entry was missing, so any Road already on the BData is
                // replaced by null.
                DataRef.Road = road;
            }

            if (typeToDeserialize.Contains(BDataSerializationTypes.BDataBridge))
            {
                BBridge bridge = null;
                if (!info.Contains("Bridge", typeof(String)))
                {
                    if (Extension.Debug)
                    {
                        Extension.Errors.AddErrorSerializationInfoDoesNotContaintEntry("Bridge");
                    }
                }
                else
                {
                    var base64Bridge = info.GetString("Bridge");
                    bridge = Base64StringByteArray<BBridge>(base64Bridge, binaryFormater);
                }
                DataRef.Bridge = bridge;
            }
            if (typeToDeserialize.Contains(BDataSerializationTypes.BDataRoadHostId))
            {
                // Defaults to String.Empty rather than null: a RoadHostId that was null when
                // written produces no key, and reading it back therefore yields String.Empty.
                var roadHostId = String.Empty;
                if (!info.Contains("RoadHostId", typeof(String)))
                {
                    if (Extension.Debug)
                    {
                        Extension.Errors.AddErrorSerializationInfoDoesNotContaintEntry("RoadHostId");
                    }
                }
                else
                {
                    var base64RoadHostId = info.GetString("RoadHostId");
                    roadHostId = Base64StringString(base64RoadHostId, binaryFormater);
                }
                DataRef.RoadHostId = roadHostId;
            }
            if (typeToDeserialize.Contains(BDataSerializationTypes.BDataOther))
            {
                ISerializable other = null;
                if (!info.Contains("Other", typeof(String)))
                {
                    if (Extension.Debug)
                    {
                        Extension.Errors.AddErrorSerializationInfoDoesNotContaintEntry("Other");
                    }
                }
                else
                {
                    var base64Other = info.GetString("Other");
                    other = Base64StringByteArray<ISerializable>(base64Other, binaryFormater);
                }
                DataRef.Other = other;
            }
        }  

        /// <summary>
        /// Handles only names starting with "System.dll", returning the already loaded assembly
        /// whose simple name is "System"; every other request gets null and is left to other
        /// resolution.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            args.ToString();

            if (args.Name.StartsWith("System.dll"))
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.GetName().Name == "System")
                    {
                        return assembly;
                    }
                }
            }
            return null;
        } 

        /// <summary>
        /// Base data is written first; a part that is not selected or is null adds no key, which
        /// the constructor later treats as a missing entry.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            var binaryFormater = new BinaryFormatter(null, context);
            var typeToSerialize = DataRef.DataSerializationType;

            if (typeToSerialize.Contains(BDataSerializationTypes.BDataRoad))
            {
                if (DataRef.Road != null)
                {
                    // This binder stays on the shared formatter, so Bridge and Other written
                    // afterwards also go through it.
                    binaryFormater.Binder = new RoadDataModel.DBridgeRoadDataModelConversionBinderToQ12013();
                    var base64Road = ToBase64StringByteArray(DataRef.Road, binaryFormater);
                    info.AddValue("Road", base64Road);//BaseRoad                    
                }
            }

            if (typeToSerialize.Contains(BDataSerializationTypes.BDataBridge))
            {

                if (DataRef.Bridge != null)
                {
                    var base64Bridge = ToBase64StringByteArray(DataRef.Bridge, binaryFormater);
                    info.AddValue("Bridge", base64Bridge);//Bridge
                }
            }
            if (typeToSerialize.Contains(BDataSerializationTypes.BDataRoadHostId))
            {
                if (DataRef.RoadHostId != null)
                {
                    var base64RoadHostId = ToBase64StringString(DataRef.RoadHostId, binaryFormater);
                    info.AddValue("RoadHostId", base64RoadHostId);//string
                }
            }
            if (typeToSerialize.Contains(BDataSerializationTypes.BDataOther))
            {
                if (DataRef.Other != null)
                {
                    var base64Other = ToBase64StringByteArray(DataRef.Other, binaryFormater);
                    info.AddValue("Other", base64Other);//ISerializable
                }
            }
        }

        /// <summary>This method should reside in Framework/Serilization</summary>
        /// <typeparam name="T"></typeparam>
        private T Base64StringByteArray<T>(string base64, SerializationBinder binder, BinaryFormatter binaryFormater)  where T : class
        {
            // Decodes the text, copies the bytes into a memory stream and rewinds to position 0 so
            // Deserialize starts at the first byte; a zero-length payload returns null without
            // calling the formatter.
            byte[] byteArray = Convert.FromBase64String(base64);
            T result = null;
            using (var stream = new MemoryStream())
            {
                if (byteArray.Length > 0)
                {
                    stream.Write(byteArray, 0, byteArray.Length);
                    stream.Position = 0;
                    if (binder != null)
                    {
                        // Replaces the formatter's binder for this and every later call that
                        // shares the same formatter.
                        binaryFormater.Binder = binder;
                    }
                    // A direct cast, so a payload holding an object of another type throws
                    // InvalidCastException.
                    result = (T)binaryFormater.Deserialize(stream);
                }
            }

            return result;
        }

        /// <summary>This method should reside in Framework/Serilization</summary>
        /// <typeparam name="T">Define type of file to be deserialized</typeparam>
        private T Base64StringByteArray<T>(string base64, BinaryFormatter binaryFormater)  where T : class
        {
            // Same steps as the overload above, but the formatter keeps whatever binder it already
            // has.
            byte[] byteArray = Convert.FromBase64String(base64);
            T result = null;
            using (var stream = new MemoryStream())
            {
                if (byteArray.Length > 0)
                {
                    stream.Write(byteArray, 0, byteArray.Length);
                    stream.Position = 0;
                    result = (T)binaryFormater.Deserialize(stream);
                }
            }

            return result;
        }

        /// <summary>This method should reside in Framework/Serilization</summary>
        /// <typeparam name="T"></typeparam>
        private string ToBase64StringByteArray<T>(T t, BinaryFormatter binaryFormater)
        {
            // Inverse of Base64StringByteArray; ToArray copies every written byte regardless of
            // stream position, so no rewind is needed before encoding.
            using (var stream = new MemoryStream())
            {
                binaryFormater.Serialize(stream, t);
                byte[] buffer = stream.ToArray();
                string base64 = Convert.ToBase64String(buffer);
                return base64;
            }
        }

        private string Base64StringString(string base64, BinaryFormatter binaryFormater)
        {
            // Unlike Base64StringByteArray, there is no zero-length check here, so the formatter
            // is always called.
            byte[] byteArray = Convert.FromBase64String(base64);
            string roadHostId;
            using (var stream = new MemoryStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
                stream.Position = 0;
                // Uses "as", so a payload holding something other than a string yields null
                // instead of throwing.
                roadHostId = binaryFormater.Deserialize(stream) as string;
            }

            return roadHostId;
        }

        private string ToBase64StringString(string roadHostId, BinaryFormatter binaryFormater)
        {
            using (var stream = new MemoryStream())
            {
                // The string goes through the formatter rather than straight to Base64, matching
                // the Deserialize call in Base64StringString.
                binaryFormater.Serialize(stream, roadHostId);
                byte[] buffer = stream.ToArray();
                var base64 = Convert.ToBase64String(buffer);
                return base64;
            }
        }

        #region IBExtensionChildObject Membres

        /// <summary>
        /// All context properties chain from DataRef.Extension, so they work only once the BData
        /// reference is set by either constructor.
        /// </summary>
        public virtual BExtension Extension
        {
            get { return DataRef.Extension; }
        }

        public virtual REXApplication ThisApplication
        {
            get { return Extension.ThisApplication; }
        }

        public virtual REXContext ThisContext
        {
            get { return Extension.ThisContext; }
        }

        public virtual REXExtension ThisExtension
        {
            get { return Extension; }

        }


        /// <summary>
        /// Explicit implementation: the wrapped BData is reported as the parent object.
        /// </summary>
        IBExtensionObject IBExtensionChildObject.ExtensionParentObject
        {
            get { return DataRef; }
        }

        #endregion
    }
}
