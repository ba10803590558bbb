using System;
using System.Xml.Serialization;

namespace RoadDataModel
{
    /// <summary>
    /// Identifiers of all known versions of the serialized data
    /// </summary>
    [Serializable]
    public enum SerializedDataVersionInfo
    {
        /// <summary>
        /// The order sets the underlying numeric values; inserting a member shifts any stored
        /// numbers.
        /// </summary>
        Version_2012Q3,
        Version_2013Q1,
    }
}
