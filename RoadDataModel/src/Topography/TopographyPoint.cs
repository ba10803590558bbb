using System;
using RoadDataModel.Common;

namespace RoadDataModel.Topography
{
    /// <summary>
    /// Topography point, representing point in 3d space.
    /// It has coordinates X,Y,Z and an id numnber.
    /// </summary>
    [Serializable]
    public struct TopographyPoint
    {
        /// <summary>
        /// Points's longitude in meters.
        /// </summary>
        public double X;

        /// <summary>
        /// Points's latitude in meters.
        /// </summary>
        public double Y;

        /// <summary>
        /// Points's height in meters.
        /// </summary>
        public double? Z;

        /// <summary>
        /// Point's number id.
        /// </summary>
        public int Id;

        /// <summary>
        /// Mutable struct. It is passed by ref so that the transformation updates this instance.
        /// </summary>
        public void Transform(GeometryTransformations transformation)
        {
            // Changes only the instance this is called on. A copy taken from a list is not written
            // back to the list.
            transformation.Transform(ref this);
        }
    }
}
