using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Reflection;

namespace RoadDataModel.Serialization
{
    /// <summary>
    /// Writes and reads object fields through SerializationInfo under names that stay readable
    /// across data versions. Each type level stores a version entry keyed "TypeName,VERSION_INFO".
    /// </summary>
    public static class SerializationHelper
    {
        // This is the name of the version info for Serialization 
        private static string VERSIONINFO_NAME = "VERSION_INFO";

        /// <summary>
        /// Get the field for specified field in the specified version of program
        /// If not found - returns null
        /// </summary>
        private static string GetSerializationFieldName(string typeName, FieldInfo fieldInfo, SerializedDataVersionInfo serializedDataVersion)
        {
            // 2012 Q3 Version
            if (serializedDataVersion == SerializedDataVersionInfo.Version_2012Q3)
            {                
                // For data marked as the 2012 Q3 version, old field names come from a map of type
                // name to field name to old name.
                Dictionary<string, Dictionary<string, string>> members = DBridgeRoadDataModelConversionBinderToQ12013.DBridgeRoadDataModelQ3Members;
                                
                if (members != null)
                {
                    // Nested types use '+' in their reflection names. The map keys use '/'
                    // instead.
                    string typeKey = typeName.Replace("+","/");
                    if (members.ContainsKey(typeKey))
                    {
                            string fielkdKey = fieldInfo.Name;
                            Dictionary<string, string> fieldMap = members[typeKey];

                        if (fieldMap.ContainsKey(fielkdKey))
                        {
                            return fieldMap[fielkdKey];
                        }
                    }
                }
            }
            // 2013 Q1 and above Version 
            else
            {
                string fieldName = null;

                if (Attribute.IsDefined(fieldInfo, typeof(SerializedNameAttribute)))
                {
                    SerializedNameAttribute attr = (SerializedNameAttribute)Attribute.GetCustomAttribute(fieldInfo, typeof(SerializedNameAttribute));
                    if (attr != null)
                    {
                        fieldName = attr.Name;
                    }
                }

                if (fieldName == null)
                {
                    fieldName = fieldInfo.Name;
                }
                return fieldName;
            }

            // Returns null whenever no mapped old name was found. Callers then fall back to the
            // field's own name.
            return null;
        }

        /// <summary>
        /// Serialize the object to file. Serialize the member without regarding the version of file (Versions-proof serialization)
        /// </summary>
        /// <param name="obj">The object to be serialized</param>
        /// <param name="objType">The retrieved type of the serialized object</param>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>        
        /// <param name="serializeBase">If need to serialize base type - specify true</param>
        public static void SerializeObjectContent(object obj, Type objType, SerializationInfo info, StreamingContext context, bool serializeBase = false)
        {
            // New data is always tagged with the current version, so reading it never takes the
            // old-name path.
            SerializedDataVersionInfo serializedDataVersion = SerializedDataVersionInfo.Version_2013Q1; 

            // Serialize the current version of the object
            info.AddValue(objType.Name + "," + VERSIONINFO_NAME, serializedDataVersion);

            // Get all serialized members
            MemberInfo[] serializedMembers = FormatterServices.GetSerializableMembers(objType, context);

            // Serialize all serialized members
            for (int i = 0; i < serializedMembers.Length; i++)
            {
                // Do not serialize base class members
                if (serializedMembers[i].DeclaringType == objType | serializeBase)
                {
                    // GetSerializableMembers returns fields only, so this cast holds.
                    FieldInfo field = (FieldInfo)serializedMembers[i];

                    // Do not serialize marked as NonSerialized fields
                    if (!Attribute.IsDefined(serializedMembers[i], typeof(NonSerializedAttribute))) 
                    {
                        string fieldName = GetSerializationFieldName(objType.FullName, field, serializedDataVersion);

                        if (fieldName == null)
                        {
                            fieldName = field.Name;
                        }

                        // When the object is a subclass of objType, the name is prefixed with the
                        // type name. This keeps same-named fields from different levels apart in
                        // one SerializationInfo.
                        if (!obj.GetType().Equals(objType))
                        {
                            if (serializeBase)
                            {
                                // The base prefix contains "+ " with a space. The reader builds
                                // the same string, so both sides must change together.
                                fieldName = field.DeclaringType.Name + "+ " + fieldName;
                            }
                            else
                            {
                                fieldName = objType.Name + "+" + fieldName;
                            }
                        }

                        // A field whose value cannot be added is skipped. The rest of the object
                        // is still written.
                        try
                        {
                            info.AddValue(fieldName, field.GetValue(obj));
                        }
                        catch(Exception e)
                        {
                            // ignore serialization exceptions
                            e.ToString();
                            continue;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Deserialize object if serialization info has no information about data version. The default version is Q3 2012
        /// Assumption is that all new data serialized will have version info with it
        /// </summary>
        /// <param name="obj">The serialized object</param>
        /// <param name="objType">The retrieved type of the serialized object</param>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        /// <param name="deserializeBase">If need to deserialize base type - specify true</param>
        public static void DeserializeObjectContent(object obj, Type objType, SerializationInfo info, StreamingContext context, bool deserializeBase = false)
        {
            // Check for version information that might included in the object 
            // If no information - the default version will be 2012 Q3
            SerializedDataVersionInfo serializedDataVersion = SerializedDataVersionInfo.Version_2012Q3;

            SerializationInfoEnumerator serializationInfoEnumerator = info.GetEnumerator();
            // Scans all entries instead of calling GetValue directly, because GetValue throws when
            // the key is missing.
            while (serializationInfoEnumerator.MoveNext())
            {
                if (serializationInfoEnumerator.Current.Name == objType.Name + "," + VERSIONINFO_NAME)
                {
                    serializedDataVersion = (SerializedDataVersionInfo)info.GetValue(objType.Name + "," + VERSIONINFO_NAME, typeof(SerializedDataVersionInfo));
                }
            }

            DeserializeObjectContent(obj, objType, info, context, serializedDataVersion, deserializeBase);
        }

        /// <summary>
        /// Deserialize object according to serialization info
        /// </summary>
        /// <param name="obj">The serialized object</param>
        /// <param name="objType">The retrieved type of the serialized object</param>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        /// <param name="deserializeBase">If need to deserialize base type - specify true</param>
        public static void DeserializeObjectContent(object obj, Type objType, SerializationInfo info, StreamingContext context, SerializedDataVersionInfo serializedDataVersion, bool deserializeBase = false)
        {
            MemberInfo[] serializedMembers = null;

            // Get all serialized members
            serializedMembers = FormatterServices.GetSerializableMembers(objType, context);

            // Deserialize all serialized members
            for (int i = 0; i < serializedMembers.Length; i++)
            {
                // Do not deserialize base class members
                if (serializedMembers[i].DeclaringType == objType | deserializeBase)
                {
                    FieldInfo field = (FieldInfo)serializedMembers[i];

                    // Do not deserialize marked as NonSerialized fields
                    if (!Attribute.IsDefined(serializedMembers[i], typeof(NonSerializedAttribute))) 
                    {
                        // Get the serialized name of the field (could be different for different serialized versions, needed for backward compatibility)
                        string fieldName = GetSerializationFieldName(objType.FullName, field, serializedDataVersion);

                        // No name associated with this field - use the current name
                        if (fieldName == null)
                        {
                            fieldName = field.Name;
                        }

                        // Must build the same prefix as the writer, including the "+ " with a
                        // space in the base case.
                        if (!obj.GetType().Equals(objType))
                        {
                            if (deserializeBase)
                            {
                                fieldName = field.DeclaringType.Name + "+ " + fieldName;
                            }
                            else
                            {
                                fieldName = objType.Name + "+" + fieldName;
                            }
                        }
                        try
                        {
                            // A missing or mismatched entry throws here. That field is skipped and
                            // keeps its constructor default, which lets newer fields be read from
                            // older data.
                            field.SetValue(obj, info.GetValue(fieldName, field.FieldType));
                        }
                        catch (Exception e)
                        {
                            e.ToString();
                            continue;
                        }

                    }
                }
            }
        }
    }
}
