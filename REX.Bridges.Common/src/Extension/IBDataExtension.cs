using System.Runtime.Serialization;

using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// Represents data container contained in an extension.
    /// </summary>
    public interface IBDataExtension: IREXExtension
    {
        /// <summary>
        /// Gets the data container contained in the extension.
        /// </summary>
        IBData Data { get; }
    }

    /// <summary>
    /// Gets or sets a data container of this path node.
    /// </summary>
    public interface IBData
    {
        #region Delete

        /// <summary>
        /// Deletes the road from the document 
        /// when the extension is contained in a bridge project.
        /// </summary>
        void DeleteRoad();

        /// <summary>
        /// Deletes the bridge from the document 
        /// when the extension is contained in a bridge project.
        /// </summary>
        void DeleteBridge();

        #endregion

        #region Serializable

        /// <summary>
        /// Enables to choose the serialized type such as RoadHostId(default),
        /// BElementHosts, RoadFile, BridgeRoadFile etc.
        /// </summary>
        BDataSerializationType DataSerializationType { get; }

        /// <summary>
        /// Serializes this Road and Bridge
        /// according to the DataSerializationType.
        /// Bridge data, for example, is set to invisible when
        /// the data is serialized to Road data type.
        /// </summary>
        /// <param name="dataSerializationType"></param>
        bool Serialize(BDataSerializationType dataSerializationType);

        /// <summary>
        /// Deserializes this Road and Bridge
        /// accodrding to the DataSerializationType.
        /// It doesn't need to use the parameter if the host is revit.
        /// </summary>
        /// <param name="dataSerializationType"></param>
        bool Deserialize(BDataSerializationType dataSerializationType);

        /// <summary>
        /// Clears the serialization data.
        /// host == bRoadHost
        /// </summary>
        /// <param name="host"></param>
        bool ClearSerialization(object host);

        #region Bridge

        /// <summary>
        /// To find environment, it is recommended to use a hidden property of Bridge
        /// or an custom property.
        /// </summary>
        string RoadHostId { get; }

        /// <summary>
        /// Gets or sets other objects to be serialized in the future.
        /// </summary>
        ISerializable Other { get; set; }

        /// <summary>
        /// Gets the other
        /// </summary>
        /// <param name="host"></param>
        /// <param name="other"></param>
        bool DeserializeOther(object host, out ISerializable other);

        /// <summary>
        /// Prepares to serialize 'Other object' so the SerializeOther method can use that serialized object.
        /// </summary>
        bool DeserializeOther(object host);

        /// <summary>
        /// Stores 'Other object' to a place independent from a bridge product.
        /// </summary>
        bool SerializeOther(object host, ISerializable other);

        /// <summary>
        /// Loads the 'Other object' serialized.
        /// </summary>
        bool SerializeOther(object host);

        #endregion

        #endregion
    }

    /// <summary>
    /// Represents a way of data serialization.
    /// </summary>
    public enum BDataSerializationType
    {
        /// <summary>
        /// Original bridge elements
        /// 다리요소만 이므로 변경될 가능성이 적음.
        /// </summary>
        BridgeElements = 72,

        /// <summary>
        /// Each value is a sum of BDataSerializationTypes flags: RoadFile is BDataRoad | File = 32
        /// + 2.
        /// </summary>
        RoadFile = 34,

        /// <summary>
        /// BDataBridge | File = 16 + 2.
        /// </summary>
        BridgeTemplate = 18,

        /// <summary>
        /// BDataRoad | BDataBridge | File | CommonName = 32 + 16 + 2 + 1.
        /// </summary>
        RoadAndBridgeFile = 51,

        /// <summary>
        /// BDataRoad | BDataBridge | RoadHost | CommonName = 32 + 16 + 4 + 1.
        /// </summary>
        RoadAndBridge = 53,

        /// <summary>
        /// Equals BDataOther. BridgeElements above is BDataRoadHostId | BElementHosts = 64 + 8.
        /// </summary>
        Other = 128,
    }

    /// <summary>
    /// Represents a flag of data serialization.
    /// </summary>
    public enum BDataSerializationTypes
    {
        /// <summary>
        /// Single-bit flags that are combined to make BDataSerializationType values; the type is
        /// not marked Flags.
        /// </summary>
        DefaultName = 0,

        CommonName = 1,

        File = 2,

        RoadHost = 4,

        BElementHosts = 8,

        BDataBridge = 16,

        BDataRoad = 32,

        /// <summary>
        /// Used when Road and Bridge host combination is at Revit&amp;Revit.
        /// </summary>
        BDataRoadHostId = 64,

        /// <summary>
        /// Flag for the other object stored apart from the product.
        /// </summary>
        BDataOther = 128,
    }
}

namespace REX.Common
{
    /// <summary>
    /// A fixed version name.
    /// </summary>
    public static class REXVersion
    {
        public const string DedicatedVersionName = "2011";
    }
}
