/*
 * Holds surface points as a list and serializes the list's own fields, then this class's fields,
 * through the shared helper, restoring them in the same two-pass order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;

namespace RoadDataModel.Topography
{
    [Serializable]
    public class PointsCollection : List<TopographyPoint>, ISerializable
    {
        public PointsCollection(SerializationInfo info, StreamingContext context)
        {
            // The list's fields are stored under names prefixed with the list type's name, so
            // these passes must use the same types as GetObjectData.
            SerializationHelper.DeserializeObjectContent(this, typeof(List<TopographyPoint>), info, context);
            SerializationHelper.DeserializeObjectContent(this, typeof(PointsCollection), info, context);
        }

        public PointsCollection()
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(List<TopographyPoint>), info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(PointsCollection), info, context);
        }
    }
}
