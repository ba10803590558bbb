/*
 * Supplies a movement vector that shifts a cross section's point on its alignment to the origin,
 * together with a label naming the cross section and its alignment.
 */
namespace RoadDataModel.Common
{
    using RoadDataModel.Road;
    using RoadDataModel.Serialization;
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    [Serializable]
    public class MovementCrossection : IMovementDefinition, ISerializable
    {
        private string _displayName;
        private RoadDataModel.Road.CrossSection _cs;

        public MovementCrossection(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent((object)this, typeof(MovementCrossection), info, context, false);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent((object)this, typeof(MovementCrossection), info, context, false);
        }

        /// <summary>
        /// The label is built once, as the cross section's text followed by the alignment name in
        /// brackets, so a later rename does not change it.
        /// </summary>
        public MovementCrossection(RoadDataModel.Road.CrossSection cs)
        {
            StringBuilder stringBuilder = new StringBuilder(cs.ToString()).Append(" (").Append(cs.ParentAlignment.Name).Append(")");
            this._displayName = stringBuilder.ToString();
            this._cs = cs;
        }

        public SpaceXYZ GetMovementVector()
        {
            // When MemberOf is set, the point at the station is taken from it along with its
            // vertical profile; otherwise it comes from the parent alignment without a profile.
            // Either way the point is negated.
            if (_cs.MemberOf != null)
                return GeomUtility.MultiplyVector(_cs.MemberOf.GetPointAtLength(_cs.Sta, _cs.MemberOf.VerticalProfile), -1.0);
            return GeomUtility.MultiplyVector(_cs.ParentAlignment.GetPointAtLength(_cs.Sta, null), -1.0);
        }

        public string DisplayName
        {
            get
            {
                return this._displayName;
            }
        }

        public double Station
        {
            get
            {
                return this._cs.Sta;
            }
        }
    }
}
