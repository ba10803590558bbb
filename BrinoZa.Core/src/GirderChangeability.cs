/*
 * Describes how a girder's height varies along its length: constant lengths at the start and end,
 * parallel lists of frame positions and height factors, and an elevation type. Create builds a
 * five-frame layout. The copy constructor makes new lists, so edits to a copy do not reach the
 * source.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("GirderChangeability")]
    public class GirderChangeability
    {
        #region Constructors
        public GirderChangeability()
        {
            // Defaults: one unit of constant length at each end and empty frame lists.
            // ElevationType keeps its default enum value.
            StartConstLength = 1;
            EndConstLenght = 1;
            FrameHightFactors = new List<double>();
            FramePositionFactors = new List<double>();

        }

        public GirderChangeability(GirderChangeability source)
        {
            StartConstLength = source.StartConstLength;
            EndConstLenght = source.EndConstLenght;
            // New lists rather than shared references; the doubles inside are values.
            FramePositionFactors = new List<double>(source.FramePositionFactors);
            FrameHightFactors = new List<double>(source.FrameHightFactors);
            ElevationType = source.ElevationType;
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public double StartConstLength
        {
            get;
            set;
        }

        [XmlAttribute]
        public double EndConstLenght
        {
            get;
            set;
        }

        /// <summary>
        /// Each entry is serialized as its own repeated element directly inside the parent, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("FramePositionFactor")]
        public List<double> FramePositionFactors
        {
            get;
            set;
        }

        [XmlElement("FrameHeightFactor")]
        public List<double> FrameHightFactors
        {
            get;
            set;
        }

        [XmlAttribute]
        public GirderElevationType ElevationType
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Positions sit at 10, 30, 50, 70 and 90 percent of [start, end]. For Arched, the height
        /// factors dip to factor at mid-span; factor 0.5 gives 0.875, 0.575, 0.5, 0.575, 0.875. Any
        /// other type gets five factors of 1. Both lists always get five entries that line up by
        /// index.
        /// </summary>
        public static GirderChangeability Create(GirderElevationType type, double factor = 0.5, double start = 0, double end = 1)
        {
            var result = new GirderChangeability()
            {
                ElevationType = type
            };
            // Example: start 0.2 and end 0.6 give subL 0.4 and positions 0.24, 0.32, 0.4, 0.48,
            // 0.56.
            var subL = end - start;
            result.FramePositionFactors.Add(start + 0.1 * subL);
            result.FramePositionFactors.Add(start + 0.3 * subL);
            result.FramePositionFactors.Add(start + 0.5 * subL);
            result.FramePositionFactors.Add(start + 0.7 * subL);
            result.FramePositionFactors.Add(start + 0.9 * subL);
            if (type == GirderElevationType.Arched)
            {
                var f = 1.0 - factor;
                result.FrameHightFactors.Add(factor + 0.75 * f);
                result.FrameHightFactors.Add(factor + 0.15 * f);
                result.FrameHightFactors.Add(factor);
                result.FrameHightFactors.Add(factor + 0.15 * f);
                result.FrameHightFactors.Add(factor + 0.75 * f);
            }
            else
            {
                result.FrameHightFactors.Add(1.0);
                result.FrameHightFactors.Add(1.0);
                result.FrameHightFactors.Add(1.0);
                result.FrameHightFactors.Add(1.0);
                result.FrameHightFactors.Add(1.0);
            }
            return result;
        }
        #endregion Methods
    }
}
