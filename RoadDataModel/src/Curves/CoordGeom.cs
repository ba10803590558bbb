/*
 * Abstract base for horizontal geometry elements along an alignment: it keeps start and end
 * stations, start and end points and a length, and leaves tangent, length and move to each
 * subclass. Fields tagged with SerializedName are written and read by SerializationHelper one
 * class level at a time, so each subclass calls the base constructor or GetObjectData first and
 * then handles its own level. Transform changes the two points in place and multiplies the three
 * lengths by the transformation's scale factor.
 */
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using RoadDataModel.Common;

namespace RoadDataModel.Curves
{
    [Serializable()]
    public abstract class CoordGeom : ISerializable
    {
        /// <summary>
        /// Station values along the alignment; Clothoid and HorizontalArc take EndLength -
        /// StartLength as the range of distances that GetCenterCoordinates accepts.
        /// </summary>
        [SerializedName("m_startLength")]
        private double m_startLength;
        [SerializedName("m_endLength")]
        private double m_endLength;
        [SerializedName("m_startPoint")]
        private SpaceXYZ m_startPoint;
        [SerializedName("m_endPoint")]
        private SpaceXYZ m_endPoint;
        [SerializedName("m_length")]
        private double m_length;

        /// <summary>
        /// calculates 'a' and 'k' coeficients of tangent Y=ax+k
        /// </summary>
        /// <param name="point">Point on element</param>
        /// <returns>a and k of Y=ax+k</returns>
        public abstract double[] GetTangentParameters(SpaceXYZ point);

        /// <summary>
        /// calculates element length
        /// </summary>
        /// <returns>Length of element</returns>
        public abstract double CalculateLength();

        /// <summary>
        /// Move element
        /// </summary>
        /// <param name="movementVector">Vector of movement start 0,0</param>
        public abstract void Move(SpaceXYZ movementVector);

        /// <summary>
        /// Fills only the fields declared on CoordGeom; subclass constructors chain here and then
        /// fill their own fields.
        /// </summary>
        public CoordGeom(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CoordGeom), info, context);
        }

        public CoordGeom()
        {
        }

        /// <summary>
        /// Virtual so that subclasses can add their own level after calling this one first.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(CoordGeom), info, context);
        }

        public double StartLength { get { return m_startLength; } set { m_startLength = value; } }
        public double EndLength { get { return m_endLength; } set { m_endLength = value; } }
        public SpaceXYZ StartPoint { get { return m_startPoint; } set { m_startPoint = value; } }
        public SpaceXYZ EndPoint { get { return m_endPoint; } set { m_endPoint = value; } }
        public double Length { get { return m_length; } set { m_length = value; } }

        /// <summary>
        /// A null transformation leaves everything unchanged. Null points are skipped, but the
        /// lengths are still scaled: with ScaleFactor 2, StartLength 100 becomes 200 and Length 50
        /// becomes 100.
        /// </summary>
        public virtual void Transform(GeometryTransformations transformation)
        {
            if (transformation != null)
            {
                if (StartPoint != null)
                {
                    StartPoint.Transform(transformation);
                }

                if (EndPoint != null)
                {
                    EndPoint.Transform(transformation);
                }
                StartLength *= transformation.ScaleFactor;
                EndLength *= transformation.ScaleFactor;
                Length *= transformation.ScaleFactor;
            }
        }
    }
}
