using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RoadDataModel.Serialization;

namespace RoadDataModel.Road
{
    /// <summary>
    /// defines end point of a cross section
    /// </summary>
    [Serializable]
    public class CrossSectionPnt : ISerializable
    {
        /// <summary>
        /// Literal types of a cross sections points
        /// </summary>
        public enum Types
        { 
             right,
             left,
             both
        }

        /// <summary>
        /// Type of the cross section 
        /// </summary>
        [SerializedName("_csType")]
        private Types _csType;

        /// <summary>
        /// Horizontal distance between main alignment and this point
        /// Distance is signed if left is positive 
        /// </summary>
        [SerializedName("_offset")]
        private double _offset;

        /// <summary>
        /// Slope to the left or right of that point
        /// slope is signed if left is positive
        /// </summary>
        [SerializedName("_slope")]
        private double _slope;

        
        /// <summary>
        /// Fields are restored by name through SerializationHelper, so renaming a SerializedName
        /// breaks existing data.
        /// </summary>
        public CrossSectionPnt(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CrossSectionPnt), info, context);
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(CrossSectionPnt), info, context);
        }

        public Types CsType
        {
            get
            {
                return _csType;
            }
        }

        public double Offset
        {
            get { return _offset; }
        }

        public double Slope
        {
            get { return _slope; }
        }
        /// <summary>
        /// Offset is signed with left positive, and its magnitude is used as the divisor for the
        /// slope.
        /// </summary>
        public CrossSectionPnt(double offset, double slope_inPercent, Types type)
        {
            _offset = offset;
            // The stored slope is the percent input divided by the absolute offset, scaled by 100
            // and sign flipped; offset 2 and 5 percent gives -250. A zero offset yields infinity
            // or NaN.
            _slope = ((-1) * slope_inPercent  /Math.Abs(offset)) *100 ;
            _csType = type;
        }

        /// <summary>
        /// Points built without a type apply to both sides.
        /// </summary>
        public CrossSectionPnt(double offset, double slope_inPercent) : this(offset, slope_inPercent, Types.both)
        {
        }
    }
}
