/*
 * Models a road cross-section at one station as a plane (the BPlane base) that carries side
 * points, side offsets and cross slopes, plus a derived bottom width, bottom angle, azimuth and
 * bottom height. The public constructors read from a RoadPart through CrossSections.Create, which
 * fetches the skewed section with its front and back neighbours, the unskewed section and one
 * height per station. The private constructors then build the main section and, only when the skew
 * is nonzero, child sections for front, back and unskewed. Point and slope queries take a side
 * offset that is positive on the left, negative on the right and near zero at the centre. These
 * queries work in local coordinates, which Transform maps onto the plane. BRoadXyz pairs the
 * bottom points with top points raised by a height.
 */
namespace REX.Bridges.Common.Geometry;

using System;
using RoadDataModel.Road;

public class BCrossSection : BPlane
{
    private readonly double _AngleBottom;
    private readonly double _AngleLeft;
    private readonly double _AngleRight;
    private readonly double _Azimuth;
    private readonly double _Height;
    private readonly double _WidthBottom;
    /// <summary>
    /// _WidthLeft and _WidthRight hold the section's side offsets (LeftOffset and RightOffset), not
    /// the widths used for the bottom vector, and are exposed as DistanceLeft and DistanceRight.
    /// </summary>
    private readonly double _WidthLeft;
    private readonly double _WidthRight;
    private readonly BXyz _PointLeft;
    private readonly BXyz _PointRight;
    private readonly double _SlopeLeft;
    private readonly double _SlopeRight;
    private readonly double _Station;
    private double _SkewAngle;
    private BCrossSection? _CrossSectionFront;
    private BCrossSection? _CrossSectionBack;
    private BCrossSection? _CrossSectionUnskewed;
    private double _HeightBottom;

    /// <summary>
    /// Immutable bundle of the inputs one section needs: the main, front, back and unskewed road
    /// sections plus one height for each of their stations.
    /// </summary>
    protected struct CrossSections
    {
        private readonly double _SkewAngle;
        private readonly CrossSection _CrossSection;
        private readonly CrossSection _Front;
        private readonly CrossSection _Back;
        private readonly CrossSection _Unskewed;
        private readonly double _Height;
        private readonly double _FrontHeight;
        private readonly double _BackHeight;

        public static CrossSections Create(double station, double skewAngle, RoadPart road)
        {
            // The height at a station is the vertical profile elevation minus the topology profile
            // elevation; a missing Z or a missing topology point counts as 0, so 105.0 against
            // 100.0 gives 5.0.
            Func<double, double> getHeight = (argStation) =>
            {
                var pointBase = road.GetPointAtLength(argStation, road.VerticalProfile);
                var pointTopology = road.GetPointAtLength(argStation, road.TopologyProfile);
                double baseHeight = pointBase.Z!.HasValue ? pointBase.Z!.Value : 0;
                double topologyHeight = (pointTopology != null && pointTopology.Z.HasValue) ? pointTopology.Z.Value : 0;

                return baseHeight - topologyHeight;
            };

            // Index 1 of the returned array is the section at the station, and indices 0 and 2 are
            // its front and back neighbours, matching how the constructor unpacks it. The heights
            // are stored as main, front, back, and a missing neighbour reuses the main station's
            // height.
            var crossSections = road.GetCrossSection2(station, skewAngle);
            var crossSectionUnskewed = road.GetCrossSection2(station);
            var heights = new[]
                          {
                              getHeight(crossSections[1].Sta),
                              (crossSections[0] != null)
                                  ? getHeight(crossSections[0]!.Sta)
                                  : getHeight(crossSections[1].Sta),
                              (crossSections[2] != null)
                                  ? getHeight(crossSections[2]!.Sta)
                                  : getHeight(crossSections[1].Sta)
                          };

            return new CrossSections(crossSections, skewAngle, crossSectionUnskewed, heights);
        }

        public CrossSections(CrossSection[] crossSections,
                             double skewAngle,
                             CrossSection unskewed,
                             double[] heights)
        {
            _CrossSection = crossSections[1];
            _Front = crossSections[0];
            _Back = crossSections[2];
            _Unskewed = unskewed;
            _SkewAngle = skewAngle;
            _Height = heights[0];
            _FrontHeight = heights[1];
            _BackHeight = heights[2];
        }

        public double SkewAngle => _SkewAngle;

        public CrossSection CrossSection => _CrossSection;

        public CrossSection Front => _Front;

        public CrossSection Back => _Back;

        public CrossSection Unskewed => _Unskewed;

        public double Height => _Height;

        public double FrontHeight => _FrontHeight;

        public double BackHeight => _BackHeight;
    }

    /// <summary>
    /// Six corner points of a road section. The bottom points are the section's alignment, left and
    /// right points. The top points start as local points at each side offset, lowered along that
    /// side's slope and raised by the height, and are then transformed to world coordinates.
    /// </summary>
    public struct BRoadXyz
    {
        private readonly BXyz _BottomCenter;
        private readonly BXyz _BottomLeft;
        private readonly BXyz _BottomRight;
        private readonly BXyz _TopCenter;
        private readonly BXyz _TopLeft;
        private readonly BXyz _TopRight;

        public BRoadXyz(BCrossSection crossSection, double height)
        {
            _BottomCenter = crossSection.AlignmentPoint;
            _BottomLeft = crossSection.PointLeft;
            _BottomRight = crossSection.PointRight;
            bool result = true;
            // Local Y is positive to the left, so the right top point uses -DistanceRight.
            _TopLeft = crossSection.Transform(new BXyz(0,
                                                       crossSection.DistanceLeft,
                                                       -crossSection.DistanceLeft * crossSection.SlopeLeft + height));
            _TopCenter = crossSection.Transform(new BXyz(0, 0, height));

            _TopRight = crossSection.Transform(new BXyz(0,
                                                        -crossSection.DistanceRight,
                                                        -crossSection.DistanceRight * crossSection.SlopeRight +
                                                        height));

            result &= Contains(_TopLeft);
            result &= Contains(_TopCenter);
            result &= Contains(_TopRight);
        }

        /// <summary>
        /// Builds the plane through the three bottom points in determinant form: (a1, b1, c1) is
        /// its normal and d1 its constant. A point lies on the plane when a1·x + b1·y + c1·z
        /// matches d1 within the length precision. For bottom points (0,0,0), (0,1,0) and (1,0,0),
        /// the normal is (0,0,-1) and d1 is 0, so any point with z = 0 is contained.
        /// </summary>
        public bool Contains(BXyz xyz)
        {
            double x1 = _BottomCenter.X, y1 = _BottomCenter.Y, z1 = _BottomCenter.Z;
            double x2 = _BottomLeft.X, y2 = _BottomLeft.Y, z2 = _BottomLeft.Z;
            double x3 = _BottomRight.X, y3 = _BottomRight.Y, z3 = _BottomRight.Z;

            double a1 = +y1 * (z2 - z3) + y2 * (z3 - z1) + y3 * (z1 - z2);
            double b1 = +z1 * (x2 - x3) + z2 * (x3 - x1) + z3 * (x1 - x2);
            double c1 = +x1 * (y2 - y3) + x2 * (y3 - y1) + x3 * (y1 - y2);
            double d1 = +x1 * (y2 * z3 - y3 * z2) + x2 * (y3 * z1 - y1 * z3) + x3 * (y1 * z2 - y2 * z1);

            double value = a1 * xyz.X + b1 * xyz.Y + c1 * xyz.Z;

            return BComparer.EqualsLength(d1, value);
        }

        public BXyz BottomCenter => _BottomCenter;

        public BXyz BottomLeft => _BottomLeft;

        public BXyz BottomRight => _BottomRight;

        public BXyz TopCenter => _TopCenter;

        public BXyz TopLeft => _TopLeft;

        public BXyz TopRight => _TopRight;
    }

    /// <summary>
    /// The skew is the rotation minus a right angle, so a rotation of π/2 gives 0 and 2π/3 gives
    /// π/6. A rotation of exactly 0 is treated as no skew rather than as -π/2.
    /// </summary>
    private static double GetSkewAngle(CrossSection crossSection)
    {
        if (crossSection.RotationAngleRad == 0) return 0.0;
        return crossSection.RotationAngleRad - Math.PI / 2;
    }

    /// <summary>
    /// Rebuilds the section from the road at the given section's station and skew, so the passed
    /// section contributes only those two values.
    /// </summary>
    public BCrossSection(CrossSection crossSection, RoadPart road)
        : this(crossSection.Sta, GetSkewAngle(crossSection), road)
    {
    }

    public BCrossSection(double station, double skewAngle, RoadPart road)
        : this(CrossSections.Create(station, skewAngle, road))
    {
    }

    /// <summary>
    /// Builds the main section first. Front, back and unskewed children are created only for a
    /// nonzero skew, and front or back only when the road returned that neighbour.
    /// </summary>
    private BCrossSection(CrossSections crossSections)
        : this(crossSections.CrossSection, crossSections.Height)
    {
        if (crossSections.SkewAngle != 0.0)
        {
            if (crossSections.Back is not null)
                _CrossSectionBack = new BCrossSection(crossSections.Back, crossSections.BackHeight);

            if (crossSections.Front is not null)
                _CrossSectionFront = new BCrossSection(crossSections.Front, crossSections.FrontHeight);

            _CrossSectionUnskewed = new BCrossSection(crossSections.Unskewed, crossSections.Height);
        }
    }

    private BCrossSection(CrossSection crossSection, double height)
        : base(new BXyz(crossSection.CenterPoint),
               Rotate(new BXyz(1, 0, 0), new BXyz(crossSection.TransformationVector)))
    {
        _Station = crossSection.Sta;
        _SkewAngle = GetSkewAngle(crossSection);
        _Height = height;

        _PointLeft = new BXyz(crossSection.LeftPoint);
        _WidthLeft = crossSection.LeftOffset;
        // Cross slopes arrive in percent: 2 becomes 0.02, whose angle is atan(0.02) ≈ 0.02 rad.
        _SlopeLeft = crossSection.LeftSlope * 0.01;
        _AngleLeft = Math.Atan(_SlopeLeft);
        // Each side vector runs from the centre to its edge in local YZ, left along +Y and right
        // along -Y, dropping by width times slope. These vectors use LeftWidth and RightWidth, not
        // the offsets stored in _WidthLeft and _WidthRight.
        BXyz vectorSlopeLeft = new BXyz(0.0, crossSection.LeftWidth, -crossSection.LeftWidth * _SlopeLeft);

        _PointRight = new BXyz(crossSection.RightPoint);
        _WidthRight = crossSection.RightOffset;
        _SlopeRight = crossSection.RightSlope * 0.01;
        BXyz vectorSlopeRight = new BXyz(0.0, -crossSection.RightWidth, -crossSection.RightWidth * _SlopeRight);
        _AngleRight = Math.Atan(_SlopeRight);

        // The vector joining the two edges gives the bottom width; its angle is folded into [-π/2,
        // π/2] and negated. With both widths 5 and slopes 0.02 and 0.04, the edges sit at z -0.1
        // and -0.2, and the vector is (0, 10, 0.1). WidthBottom is then ≈ 10, atan2(-0.1, -10) ≈
        // -π + 0.01 folds to 0.01, and AngleBottom ends at -0.01.
        BXyz vector = vectorSlopeLeft.Subtract(vectorSlopeRight);
        _WidthBottom = vector.Length;
        _AngleBottom = Math.Atan2(-vector.Z, -vector.Y);

        if (_AngleBottom > Math.PI / 2)
        {
            _AngleBottom -= Math.PI;
        }
        else if (_AngleBottom < -Math.PI / 2)
        {
            _AngleBottom += Math.PI;
        }

        _AngleBottom *= -1;

        _CrossSectionBack = null;
        _CrossSectionFront = null;
        _CrossSectionUnskewed = null;

        // The azimuth is the direction of the plane normal in XY, measured clockwise from +X
        // because of the sign flip.
        _Azimuth = -Math.Atan2(VectorNormal.Y, VectorNormal.X);

        // A bottom height exists only when both slopes share a sign: it is positive for positive
        // slopes and negative for negative ones. Mixed or zero slopes leave it at 0.
        bool isSymmetrical = _SlopeLeft > 0 && _SlopeRight > 0;
        bool isSymmetrical1 = _SlopeLeft < 0 && _SlopeRight < 0;

        double heightBottomLeft = Math.Abs(_WidthLeft * _SlopeLeft);
        double heightBottomRight = Math.Abs(_WidthRight * _SlopeRight);

        _HeightBottom = 0;

        if (isSymmetrical || isSymmetrical1)
        {
            double heightBottom = heightBottomLeft;
            // Unequal side drops are interpolated between the smaller and the larger drop and
            // scaled by cos(AngleBottom), while equal drops are used as they are. With offsets 4
            // left and 6 right and both slopes 0.02, the drops are 0.08 and 0.12. The right drop
            // is larger, so the result is (0.08 + 4/10 · 0.04) · cos(AngleBottom) = 0.096 ·
            // cos(AngleBottom).
            if (heightBottomLeft != heightBottomRight) {
                double heightMin;
                double heightMax;
                double distanceBottomRight;
                double distanceBottomLeft;
                if (heightBottomLeft > heightBottomRight) {
                    heightMin = heightBottomRight;
                    heightMax = heightBottomLeft;
                    distanceBottomRight = _WidthRight;
                    distanceBottomLeft = _WidthLeft;
                }
                else {
                    heightMin = heightBottomLeft;
                    heightMax = heightBottomRight;
                    distanceBottomRight = _WidthLeft;
                    distanceBottomLeft = _WidthRight;
                }

                heightBottom = Math.Cos(_AngleBottom);
                heightBottom *= heightMin + (distanceBottomRight / (distanceBottomRight + distanceBottomLeft) *
                       (heightMax - heightMin));
            }

            _HeightBottom = (isSymmetrical) ? heightBottom : -heightBottom;
        }

    }

    /// <summary>
    /// Repeats the constructor's bottom-height rule with each side offset extended by the given
    /// amount, using the same slopes and AngleBottom; in this implementation, passing 0 and 0
    /// reproduces HeightBottom.
    /// </summary>
    public virtual double GetHeightBottom(double leftAlignmentOffset, double rightAlignmentOffset)
    {
        bool isSymmetrical = SlopeLeft > 0 && SlopeRight > 0;
        bool isSymmetrical1 = SlopeLeft < 0 && SlopeRight < 0;

        double distanceLeft = DistanceLeft + leftAlignmentOffset;
        double distanceRight = DistanceRight + rightAlignmentOffset;
        double heightBottomLeft = Math.Abs(distanceLeft * SlopeLeft);
        double heightBottomRight = Math.Abs(distanceRight * SlopeRight);

        double result = 0;

        if (isSymmetrical || isSymmetrical1)
        {
            double heightBottom = heightBottomLeft;
            if (heightBottomLeft != heightBottomRight)
            {
                double heightMin;
                double heightMax;
                double distanceLow;
                double distanceHigh;
                if (heightBottomLeft > heightBottomRight)
                {
                    heightMin = heightBottomRight;
                    heightMax = heightBottomLeft;
                    distanceLow = distanceRight;
                    distanceHigh = distanceLeft;
                }
                else
                {
                    heightMin = heightBottomLeft;
                    heightMax = heightBottomRight;
                    distanceLow = distanceLeft;
                    distanceHigh = distanceRight;
                }

                heightBottom = Math.Cos(AngleBottom);
                heightBottom *= heightMin + (distanceLow / (distanceLow + distanceHigh) * (heightMax - heightMin));
            }

            result = (isSymmetrical) ? heightBottom : -heightBottom;
        }

        return result;
    }

    public BRoadXyz GetRoadXyzs(double height)
    {
        return new BRoadXyz(this, height);
    }

    public override string ToString()
    {
        return AlignmentPoint + "; " + SkewAngle;
    }

    /// <summary>
    /// Returns the local point at a side offset on the sloped top surface. Both sides drop by the
    /// absolute offset times that side's slope, so 3 with SlopeLeft 0.02 gives (0, 3, -0.06), and
    /// -3 with SlopeRight 0.02 gives (0, -3, -0.06). Offsets within length precision of 0 stay at
    /// the centre, and topOffset is then added to Z.
    /// </summary>
    public BXyz GetPointYZ(double sideOffset, double topOffset)
    {
        BXyz point = BXyz.Zero;
        if (!BComparer.EqualsLength(sideOffset, 0.0))
        {
            double slope = GetSlope(sideOffset);
            if (sideOffset > 0)
            {
                point = new BXyz(0, sideOffset, -sideOffset * slope);
            }
            else
            {
                point = new BXyz(0, sideOffset, +sideOffset * slope);
            }
        }

        point = point.Add(new BXyz(0, 0, topOffset));
        return point;
    }

    public BXyz GetPointYZ(double sideOffset)
    {
        return GetPointYZ(sideOffset, 0);
    }

    /// <summary>
    /// Applies the same drop as GetPointYZ but lays it into the XY plane, with X set to -sideOffset
    /// and Y carrying the drop: 3 with SlopeLeft 0.02 gives (-3, -0.06, 0).
    /// </summary>
    public BXyz GetPointXY(double sideOffset, double topOffset)
    {
        BXyz point = BXyz.Zero;
        if (!BComparer.EqualsLength(sideOffset, 0.0))
        {
            double slope = GetSlope(sideOffset);
            if (sideOffset > 0)
            {
                point = new BXyz(-sideOffset, -sideOffset * slope, 0);
            }
            else
            {
                point = new BXyz(-sideOffset, +sideOffset * slope, 0);
            }
        }

        return point;
    }

    public BXyz GetPointXY(double sideOffset)
    {
        return GetPointXY(sideOffset, 0);
    }

    public BXyz GetPoint(double sideOffset, double topOffset)
    {
        return Transform(GetPointYZ(sideOffset, topOffset));
    }

    public BXyz GetPoint(double sideOffset)
    {
        return GetPoint(sideOffset, 0);
    }

    /// <summary>
    /// Left offsets return -AngleLeft, right offsets return AngleRight, and offsets within length
    /// precision of zero return the bottom angle.
    /// </summary>
    public double GetAngle(double sideOffset)
    {
        double result = AngleBottom;
        if (!BComparer.EqualsLength(sideOffset, 0.0))
        {
            if (sideOffset > 0)
            {
                result = -AngleLeft;
            }
            else
            {
                result = AngleRight;
            }
        }

        return result;
    }

    /// <summary>
    /// Picks the slope on the offset's side; near zero it uses tan(AngleBottom), the slope of the
    /// bottom line.
    /// </summary>
    public double GetSlope(double sideOffset)
    {
        double result = Math.Tan(AngleBottom);
        if (!BComparer.EqualsLength(sideOffset, 0.0))
        {
            if (sideOffset > 0)
            {
                result = SlopeLeft;
            }
            else
            {
                result = SlopeRight;
            }
        }

        return result;
    }

    public double AngleBottom => _AngleBottom;

    public double AngleLeft => _AngleLeft;

    public double AngleRight => _AngleRight;

    public double Azimuth => _Azimuth;

    public double Height => _Height;

    public double WidthBottom => _WidthBottom;

    public double DistanceLeft => _WidthLeft;

    public double DistanceRight => _WidthRight;

    public BXyz AlignmentPoint => Origin;

    public BXyz PointLeft => _PointLeft;

    public BXyz PointRight => _PointRight;

    public double SlopeLeft => _SlopeLeft;

    public double SlopeRight => _SlopeRight;

    public double Station => _Station;

    public double StationOriginal => _Station;

    public double SkewAngle => _SkewAngle;

    public BXyz VectorNormal => Normal;

    /// <summary>
    /// Each child accessor falls back to this section when no child was built, so callers always
    /// receive a section.
    /// </summary>
    public BCrossSection CrossSectionFront => (_CrossSectionFront == null) ? this : _CrossSectionFront;

    public BCrossSection CrossSectionBack => (_CrossSectionBack == null) ? this : _CrossSectionBack;

    public BCrossSection CrossSectionUnskewed => (_CrossSectionUnskewed == null) ? this : _CrossSectionUnskewed;

    public double HeightBottom
    {
        get { return _HeightBottom; }
    }
}
