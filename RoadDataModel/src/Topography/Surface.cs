/*
 * Describes a terrain surface: its points and faces, an XY bounding box, an elevation range, areas
 * and a type. FindEdgePoints fills the bounding box from the current points, and the computed
 * centre is derived from it. Transform moves points, faces, corners and elevations together and
 * rescales the areas. Because the points are structs, faces keep their own copies of them, so both
 * collections have to be transformed for the surface to stay consistent.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Serialization;

namespace RoadDataModel.Topography
{
    /// <summary>
    /// Instance of this class represent a surface
    /// </summary>
    [Serializable]
    public class Surface : ISerializable
    {
        [SerializedName("LeftBottomPoint")]
        public SpaceXYZ LeftBottomPoint;

        [SerializedName("RightTopPoint")]
        public SpaceXYZ RightTopPoint;

        /// <summary>
        /// Members missing from the stream keep their defaults. Points and Faces are not created
        /// here, so either may be null after deserialization.
        /// </summary>
        public Surface(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(Surface), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(Surface), info, context);
        }

        [SerializedName("Points")]
        public PointsCollection Points { get; set; }

        [SerializedName("Faces")]
        public FacesCollection Faces { get; set; }

        [SerializedName("Name")]
        public string Name { get; set; }

        [SerializedName("ElevationMax")]
        public double ElevationMax { get; set; }

        [SerializedName("ElevationMin")]
        public double ElevationMin { get; set; }

        [SerializedName("Area2D")]
        public double Area2D { get; set; }

        [SerializedName("Area3D")]
        public double Area3D { get; set; }

        [SerializedName("SurfaceType")]
        public SurfaceTypeEnum SurfaceType { get; set; }

        [SerializedName("ObjectGuid")]
        public string ObjectGuid { get; set; }


        /// <summary>
        /// Computed on each read from the two corners, so it follows them after FindEdgePoints or
        /// Transform: corners (0,0,0) and (10,20,0) give (5,10,0).
        /// </summary>
        public SpaceXYZ CenterPoint
        {
            get
            {
                return new SpaceXYZ()
                {
                    X = (RightTopPoint.X + LeftBottomPoint.X) /2.0, 
                    Y = (RightTopPoint.Y + LeftBottomPoint.Y) /2.0, 
                    Z = (RightTopPoint.Z + LeftBottomPoint.Z) /2.0
                };
            }
        }

        /// <summary>
        /// This enum describes the type of the surface.
        /// </summary>
        public enum SurfaceTypeEnum
        {
            /// <summary>
            /// The surface TIN defined of points.
            /// </summary>
            TIN,
            /// <summary>
            /// The surface is grid.
            /// </summary>
            grid,
            /// <summary>
            /// The type of the surface is not known.
            /// </summary>
            undefinied
        }

        /// <summary>
        /// The default constructor starts with empty point and face collections.
        /// </summary>
        public Surface()
        {
            Points = new PointsCollection();
            Faces = new FacesCollection();
        }
            
        /// <summary>
        /// Bounds are taken over X and Y only and widened outwards to whole numbers, with Z set to
        /// 0: points (1.2, 3.7) and (4.5, 2.1) give corners (1, 2, 0) and (5, 4, 0).
        /// </summary>
        public void FindEdgePoints()
        {
            double? minX = null, minY = null, maxX = null, maxY = null;

            foreach (TopographyPoint point in Points)
            {
                // The first point seeds all four bounds, and the comparisons below then leave them
                // unchanged for that point.
                if (minX == null)
                {
                    minX = point.X;
                    minY = point.Y;
                    maxX = point.X;
                    maxY = point.Y;
                }

                if (point.X > maxX)
                {
                    maxX = point.X;
                }

                if (point.Y > maxY)
                {
                    maxY = point.Y;
                }

                if (point.X < minX)
                {
                    minX = point.X;
                }

                if (point.Y < minY)
                {
                    minY = point.Y;
                }
            }

            // All four bounds are set together, so this asks whether any point was seen. Without
            // one, the corners take the most negative and most positive double values.
            if (minX != null && minY != null && maxX != null && maxY != null)
            {
                LeftBottomPoint = new SpaceXYZ(Math.Floor(minX.Value), Math.Floor(minY.Value), 0);
                RightTopPoint = new SpaceXYZ(Math.Ceiling(maxX.Value), Math.Ceiling(maxY.Value), 0);
            }
            else
            {
                // There are no points at the current surface.
                LeftBottomPoint = new SpaceXYZ(double.MinValue, double.MinValue, 0);
                RightTopPoint = new SpaceXYZ(double.MaxValue, double.MaxValue, 0);
            }
        }

        public void Transform(GeometryTransformations transformation)
        {
            // Transform points
            if (Points != null)
            {
                // Each point is a struct, so it is copied out, transformed and written back;
                // otherwise the list would keep the old value.
                for (int i = 0; i < Points.Count; i++)
                {
                    TopographyPoint point = Points[i];
                    point.Transform(transformation);
                    Points[i] = point;
                }
            }
            
            // Transform faces
            if (Faces != null)
            {
                // Faces hold their own copies of the points, so they are transformed separately
                // from Points.
                foreach (Face face in Faces)
                {
                    face.Transform(transformation);
                }
            }

            // Transform start and end point
            if (LeftBottomPoint != null)
            {
                LeftBottomPoint.Transform(transformation);
            }

            if (RightTopPoint != null)
            {
                RightTopPoint.Transform(transformation);
            }

            if (CenterPoint != null)
            {
                CenterPoint.Transform(transformation);
            }

            // Transform elevation
            ElevationMin += transformation.Dz;
            // The elevation range moves with the vertical shift Dz.
            ElevationMax += transformation.Dz;

            // Transform areas
            Area2D = Area2D * transformation.ScaleFactor * transformation.ScaleFactor;
            // Areas scale with the square of the linear scale: a factor of 2 multiplies each area
            // by 4.
            Area3D = Area3D * transformation.ScaleFactor * transformation.ScaleFactor;
        }

    }
}
