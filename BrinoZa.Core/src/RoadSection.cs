using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    /// <summary>
    /// Cross-section of a road part at one station. Section coordinates: U runs in plan from the
    /// left edge toward the right edge through the base (alignment) point, V is the height above
    /// the base point.
    /// </summary>
    [XmlType("RoadSection")]
    public class RoadSection
    {
        #region Fields

        protected XYZ _basePoint;
        protected XYZ _leftPoint;
        protected XYZ _rightPoint;
        /// <summary>
        /// Unit plan vector of the U axis.
        /// </summary>
        protected XYZ _uBase;

        private RoadSectionCore _core;
        private List<SectionShape> _shapes = new List<SectionShape>();

        #endregion

        #region Constructors

        protected RoadSection()
        {
        }

        /// <summary>
        /// With init false only the station is kept; a derived section places its points itself.
        /// </summary>
        public RoadSection(RoadPart roadPart, double station, bool init)
        {
            Station = station;
            if (init)
            {
                _basePoint = roadPart.BaseLine.Interpolate(station);
                _leftPoint = roadPart.LeftLine.Interpolate(station);
                _rightPoint = roadPart.RightLine.Interpolate(station);
                InitElevations(roadPart);
                InitBase();
            }
        }

        #endregion

        #region Properties

        [XmlAttribute]
        public double Station { get; set; }

        /// <summary>
        /// Road profile elevation at the station.
        /// </summary>
        [XmlAttribute]
        public double Pgl { get; set; }

        [XmlAttribute]
        public double GroundElevation { get; set; }

        [XmlIgnore]
        public double PglToGroundDistance
        {
            get { return Pgl - GroundElevation; }
        }

        [XmlElement]
        public XYZ BasePoint
        {
            get { return _basePoint; }
            set { _basePoint = value; }
        }

        [XmlElement]
        public XYZ LeftPoint
        {
            get { return _leftPoint; }
            set { _leftPoint = value; }
        }

        [XmlElement]
        public XYZ RightPoint
        {
            get { return _rightPoint; }
            set { _rightPoint = value; }
        }

        [XmlIgnore]
        public double X
        {
            get { return _basePoint.X; }
        }

        [XmlIgnore]
        public double Y
        {
            get { return _basePoint.Y; }
        }

        [XmlIgnore]
        public double Z
        {
            get { return _basePoint.Z; }
        }

        /// <summary>
        /// Distance from the left to the right edge point.
        /// </summary>
        [XmlIgnore]
        public double Length
        {
            get { return (_rightPoint - _leftPoint).Length; }
        }

        /// <summary>
        /// The edge points in section coordinates; made from the points when first read.
        /// </summary>
        [XmlIgnore]
        public RoadSectionCore Core
        {
            get
            {
                if (_core == null)
                {
                    if (_uBase == null)
                    {
                        InitBase();
                    }
                    _core = new RoadSectionCore { Left = ProjectOnSection(_leftPoint), Right = ProjectOnSection(_rightPoint) };
                }
                return _core;
            }
        }

        [XmlIgnore]
        public List<SectionShape> Shapes
        {
            get { return _shapes; }
        }

        #endregion

        #region Methods

        public void InitElevations(RoadPart roadPart)
        {
            if (roadPart.Elevations != null)
            {
                Pgl = roadPart.Elevations.InterpolateWay(Station);
                GroundElevation = roadPart.Elevations.InterpolateGround(Station);
            }
        }

        /// <summary>
        /// The U axis is the plan direction from the left to the right edge point.
        /// </summary>
        protected void InitBase()
        {
            var across = _rightPoint - _leftPoint;
            across.Z = 0;
            _uBase = across.Normalize();
            _core = null;
        }

        public XYZ GetLocalPoint(UV point)
        {
            return new XYZ(_uBase.X * point.U, _uBase.Y * point.U, point.V);
        }

        public XYZ GetGlobalPoint(UV point)
        {
            return _basePoint + GetLocalPoint(point);
        }

        public XYZ GetGlobalPointOnSectionLine(double u)
        {
            return GetGlobalPoint(new UV(u, 0));
        }

        public UV ProjectOnSection(XYZ point)
        {
            var delta = point - _basePoint;
            return new UV(delta.DotProduct2D(_uBase), delta.Z);
        }

        public double GetGlogalLevel(double localLevel)
        {
            return _basePoint.Z + localLevel;
        }

        /// <summary>
        /// factor in [-1, 1]: negative is the share of the left side, positive of the right side.
        /// </summary>
        public double GetUCoordinate(double factor)
        {
            return factor >= 0 ? factor * Core.Right.U : -factor * Core.Left.U;
        }

        public virtual void Scale(double scale)
        {
            Station *= scale;
            Pgl *= scale;
            GroundElevation *= scale;
            _basePoint *= scale;
            _leftPoint *= scale;
            _rightPoint *= scale;
            _core = null;
        }

        public virtual void Transform(Matrix3D matrix, double scale)
        {
            Station *= scale;
            XYZ.Transform(_basePoint, matrix);
            XYZ.Transform(_leftPoint, matrix);
            XYZ.Transform(_rightPoint, matrix);
            InitBase();
        }

        public virtual void UpdateFrom(RoadSection section)
        {
            Station = section.Station;
            Pgl = section.Pgl;
            GroundElevation = section.GroundElevation;
            _basePoint = new XYZ(section._basePoint);
            _leftPoint = new XYZ(section._leftPoint);
            _rightPoint = new XYZ(section._rightPoint);
            InitBase();
        }

        #endregion
    }
}
