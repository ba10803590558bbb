/*
 * Carries only a name through serialization; the parameterless constructor throws, so an instance
 * can only come from deserialization.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Serialization;

namespace RoadDataModel.Topography
{
    [Serializable]
    public class ProfSurf : ISerializable
    {
        [SerializedName("Name")]
        public string Name { get; set; }

        public ProfSurf(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(ProfSurf), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(ProfSurf), info, context);
        }

        public ProfSurf()
        {
            throw new Exception("not implemented");
        }

        /// <summary>
        /// Leaves the object unchanged, since a name has no geometry to move.
        /// </summary>
        public void Transform(GeometryTransformations transformation)
        {

        }
    }
}
