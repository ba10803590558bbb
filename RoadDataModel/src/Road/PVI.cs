/*
 * Vertical point of intersection in a profile. It holds the intersection point, an optional
 * geometry point, and a curve length and radius, and its Type chooses a plain grade break, a
 * circular curve or a parabolic curve. Properties are saved and loaded through SerializationHelper
 * by their SerializedName tags. ToString formats the values for each type, and Transform only
 * scales PviPoint but applies the full transformation to GeomPoint.
 */
using RoadDataModel.Common;
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Road
{
    [Serializable()]
    public class PVI : ISerializable
    {
        /// <summary>
        /// This constructor does not run the default one, so PviPoint is set only if it was stored,
        /// and ToString needs it.
        /// </summary>
        public PVI(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(PVI), info, context);
        }
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(PVI), info, context);
        }
        [SerializedName("PviPoint")]
        public SpaceXYZ PviPoint { get; set; }
        [SerializedName("GeomPoint")]
        public SpaceXYZ GeomPoint { get; set; }
        [SerializedName("Length")]
        public double Length { get; set; }
        [SerializedName("Radius")]
        public double Radius { get; set; }
        [SerializedName("Type")]
        public PVIType Type { get; set; }
        /// <summary>
        /// Backed by int, with values 0, 1 and 2 in declaration order.
        /// </summary>
        public enum PVIType : int { line, CircCurve, ParaCurve };

        /// <summary>
        /// PviPoint is created so that ToString works on a new instance. GeomPoint stays null, and
        /// Type starts as a plain grade break.
        /// </summary>
        public PVI()
        {
            PviPoint = new SpaceXYZ();
            Type = PVIType.line;
        }

        /// <summary>
        /// The circular case reports radius and length, the parabolic case only length, and any
        /// other value falls back to the plain format.
        /// </summary>
        public override string ToString()
        {
            switch (Type)
            {
                case PVIType.line:
                    return "PVI " + PviPoint.X.ToString() + " " + PviPoint.Y.ToString();
                case PVIType.CircCurve:
                    return "PVI CircCurve" + PviPoint.X.ToString() + " " + PviPoint.Y.ToString() + ", radius: " + this.Radius.ToString() + ", length:" + this.Length.ToString();
                case PVIType.ParaCurve:
                    return "PVI ParaCurve" + PviPoint.X.ToString() + " " + PviPoint.Y.ToString() + ", length:" + this.Length.ToString();
                default:
                    return "PVI " + PviPoint.X.ToString() + " " + PviPoint.Y.ToString();
            }
        }

        /// <summary>
        /// The transformation must be non-null, because ScaleFactor is read even when both points
        /// are null. Example: ScaleFactor 0.3048 turns Length 100 into 30.48.
        /// </summary>
        public void Transform(Common.GeometryTransformations transformation)
        {
            if (PviPoint != null)
            {
                PviPoint *= transformation.ScaleFactor;
            }
            Length *= transformation.ScaleFactor;
            Radius *= transformation.ScaleFactor;

            if (GeomPoint != null)
            {
                GeomPoint.Transform(transformation);
            }
        }
    }
}
