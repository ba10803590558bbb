/*
 * Holds the data every support shares: widths, cap and foundation levels, pillars, a foundation
 * and the bearing lines on either side, all stored as XML. Each bearing line sits in one backing
 * field and is reached by two properties: a current one that is serialized and an obsolete alias
 * that is not. The copy constructor deep-copies nested descriptors for use by subclass Clone
 * methods, and Scale multiplies every length, including nested ones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    /// <summary>
    /// The XmlInclude attributes let the serializer write and read abutments and piers wherever a
    /// support is expected.
    /// </summary>
    [XmlType("Support")]
    [XmlInclude(typeof(AbutmentDescriptor))]
    [XmlInclude(typeof(PierDescriptor))]
    public abstract class SupportDescriptor : Descriptor
    {
        #region Properties

        [XmlAttribute]
        public FoundationType Type { get; set; }

        /// <summary>
        /// Радиус сечения по левой образующей поверхности
        /// </summary>
        [XmlAttribute]
        public double LeftWidth { get; set; }

        /// <summary>
        /// Радиус сечения по правой образующей поверхности
        /// </summary>
        [XmlAttribute]
        public double RightWidth { get; set; }

        /// <summary>
        /// Высота опорной плиты.
        /// Высота верхнего элемента опоры.
        /// </summary>
        [XmlAttribute]
        public double CapHeight { get; set; }

        /// <summary>
        /// true - cap created, false - cap is not needed.
        /// </summary>
        [XmlAttribute]
        public bool GenerateCap { get; set; }

        /// <summary>
        /// Высота фундамента опоры При проектной высоте профиля.
        /// Высотная отметка, на которой находится фундамент опоры.
        /// </summary>
        [XmlAttribute]
        public double FoundationElevation { get; set; }

        /// <summary>
        /// This class's constructor leaves it null, while PierDescriptor starts it as an empty
        /// list; the shown code that reads it checks for null.
        /// </summary>
        protected List<PillarDescriptor> _pillars;
        [XmlElement]
        public List<PillarDescriptor> Pillars { get { return _pillars; } set { _pillars = value; } }

        [XmlElement]
        public FoundationDescriptor Foundation { get; set; }

        /// <summary>
        /// Reads and writes the same field as PreviousSpanBearingLine and is excluded from XML, so
        /// the element appears only once, under its current name.
        /// </summary>
        [Obsolete("\"LeftBearingLine\" is deprecated, please use \"PreviousSpanBearingLine\".")]
        [XmlIgnore]
        public BearingLineDescriptor LeftBearingLine { get { return _prevBearingLine; } set { _prevBearingLine = value; } }
        protected BearingLineDescriptor _prevBearingLine;

        /// <summary>
        /// Shares its field with NextSpanBearingLine and is likewise excluded from XML.
        /// </summary>
        [Obsolete("\"RightBearingLine\" is deprecated, please use \"NextSpanBearingLine\".")]
        [XmlIgnore]
        public BearingLineDescriptor RightBearingLine { get { return _nextBearingLine; } set { _nextBearingLine = value; } }
        protected BearingLineDescriptor _nextBearingLine;

        [XmlElement]
        public BearingLineDescriptor PreviousSpanBearingLine
        {
            get { return _prevBearingLine; }
            set { _prevBearingLine = value; }
        }

        [XmlElement]
        public BearingLineDescriptor NextSpanBearingLine
        {
            get { return _nextBearingLine; }
            set { _nextBearingLine = value; }
        }

        [XmlAttribute]
        public double LeftOffset { get; set; }

        [XmlAttribute]
        public double RightOffset { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// New supports generate a cap and get two empty bearing lines, so Scale can reach both
        /// lines.
        /// </summary>
        protected SupportDescriptor()
        {
            this.GenerateCap = true;
            this.PreviousSpanBearingLine = new BearingLineDescriptor();
            this.NextSpanBearingLine = new BearingLineDescriptor();
        }

        /// <summary>
        /// Nested descriptors are copied into new objects, so changing or scaling the copy leaves
        /// the source untouched; nulls in the source stay null.
        /// </summary>
        protected SupportDescriptor(SupportDescriptor source)
        {
            this.Type = source.Type;
            this.LeftWidth = source.LeftWidth;
            this.RightWidth = source.RightWidth;
            this.CapHeight = source.CapHeight;
            this.GenerateCap = source.GenerateCap;
            this.FoundationElevation = source.FoundationElevation;
            if (source.Pillars != null)
            {
                this._pillars = new List<PillarDescriptor>();
                foreach (var pillar in source.Pillars)
                {
                    this._pillars.Add(new PillarDescriptor(pillar));
                }
            }
            else
                this._pillars = null;
            if (source.Foundation != null)
                this.Foundation = new FoundationDescriptor(source.Foundation);
            else
                this.Foundation = null;
            if (source.PreviousSpanBearingLine != null)
                this.PreviousSpanBearingLine = new BearingLineDescriptor(source.PreviousSpanBearingLine);
            else
                this.PreviousSpanBearingLine = null;
            if (source.NextSpanBearingLine != null)
                this.NextSpanBearingLine = new BearingLineDescriptor(source.NextSpanBearingLine);
            else
                this.NextSpanBearingLine = null;
            this.LeftOffset = source.LeftOffset;
            this.RightOffset = source.RightOffset;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both bearing lines must be non-null, because they are scaled without a check. That holds
        /// after the default constructor, but not for a copy of a support whose line was null.
        /// FoundationElevation is scaled along with the lengths, so 12.5 becomes 12500 at scale
        /// 1000; Type and GenerateCap are not changed.
        /// </summary>
        public override void Scale(double scale)
        {
            PreviousSpanBearingLine.Scale(scale);
            NextSpanBearingLine.Scale(scale);
            LeftWidth *= scale;
            RightWidth *= scale;
            CapHeight *= scale;
            FoundationElevation *= scale;
            if (Pillars != null)
            {
                foreach (var pillar in Pillars)
                {
                    pillar.Scale(scale);
                }
            }

            if (Foundation != null)
            {
                Foundation.Scale(scale);
            }

            LeftOffset *= scale;
            RightOffset *= scale;
        }
        #endregion
    }

}
