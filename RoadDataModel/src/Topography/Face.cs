/*
 * Holds one surface face: its ordered edge points, the positions of its neighbouring faces and a
 * few flags, written and read through the shared serialization helper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Serialization;

namespace RoadDataModel.Topography
{
    [Serializable]
    public class Face : ISerializable
    {
        [SerializedName("FaceNumber")]
        public int FaceNumber { get; set; }

        [SerializedName("EdgePoints")]
        public List<TopographyPoint> EdgePoints { get; set; }

        [SerializedName("Neighbours")]
        public int[] Neighbours { get; set; }

        [SerializedName("IsInvisible")]
        public bool IsInvisible { get; set; }

        [SerializedName("BreakLines")]
        public int BreakLines { get; set; }

        /// <summary>
        /// The helper skips entries it cannot read, so missing members keep their defaults.
        /// EdgePoints is not created here and can be null afterwards.
        /// </summary>
        public Face(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(Face), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(Face), info, context);
        }

        /// <summary>
        /// Starts with an empty point list so points can be added straight away.
        /// </summary>
        public Face()
        {
            EdgePoints = new List<TopographyPoint>();
        }

        public void Transform(GeometryTransformations transformation)
        {
            // The null check covers faces built by deserialization, where the list may not have
            // been restored.
            if (EdgePoints != null)
            {
                for (int i = 0; i < EdgePoints.Count; i++)
                {
                    // TopographyPoint is a struct, so the transformed copy is stored back into the
                    // list.
                    TopographyPoint point = EdgePoints[i];
                    point.Transform(transformation);
                    EdgePoints[i] = point;
                }
            }
        }
    }
}
