/*
 * Models one cross-section of a road at a station, possibly skewed by an angle, and builds the 3D
 * point layers of the solids (bearings, seats, piers, abutments) placed on it. Construction runs
 * Initalize, which sets elevations and then calls PostInit(roadPart). That step finds the base
 * point and section direction from the base line, rotates the direction by the skew, and finds
 * where it meets the left and right feature lines, falling back to DefaultWidth offsets when a
 * line is missing. PostInit() then derives the side lengths, the base frame and SectionTangent,
 * which every mesh builder uses as its extrusion direction. ChangeAngle and ChangeStation rerun
 * the same chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("BentSection")]
    public class BentSection : RoadSection
    {
        #region Static Fields

        /// <summary>
        /// Shared by every section: the distance of a side point from the base point along the
        /// section direction when the road part has no feature line on that side, e.g. 5 puts it 5
        /// units out.
        /// </summary>
        protected static double _defaultWidth = 5;

        #endregion

        #region Fields

        /// <summary>
        /// Skew angle read by PostInit; NaN until set, and since NaN compares unequal to
        /// everything, ChangeAngle always reinitializes while it is NaN.
        /// </summary>
        protected double _angle = Double.NaN;
        /// <summary>
        /// Stations on the left and right feature lines where the section line crosses them; both
        /// equal Station when the angle is zero.
        /// </summary>
        protected double _leftPointStation = Double.NaN;
        protected double _rightPointStation = Double.NaN;

        #endregion

        #region Constructors

        protected BentSection()
            : base()
        {
        }

        /// <summary>
        /// Angle is assigned before Initalize because PostInit reads it to decide whether to rotate
        /// the section direction.
        /// </summary>
        public BentSection(RoadPart roadPart, double station, double skewAngle)
            : base(roadPart, station, false)
        {
            Angle = skewAngle;
            Initalize(roadPart);
        }

        public void Initalize(RoadPart roadPart)
        {
            // With a null road part nothing is computed, and the points and stations keep their
            // previous values.
            if (roadPart != null)
            {
                InitElevations(roadPart);
                PostInit(roadPart);
            }
        }

        public void PostInit(RoadPart roadPart)
        {
            XYZ lineNormal = null;
            // Without a base line the road is taken to run along X, with the station as its X
            // coordinate and +Y as the section direction.
            if (roadPart.BaseLine != null)
            {
                _basePoint = roadPart.BaseLine.Interpolate(Station);
                lineNormal = roadPart.BaseLine.NormalXYAt(Station);
            }
            else
            {
                _basePoint = new XYZ(Station, 0, 0);
                lineNormal = new XYZ(0, 1, 0);
            }
            // Any nonzero angle, NaN included, takes the intersection path.
            if (Angle != 0)
            {
                // Rotating by -Angle skews the section line; both side points are then sought
                // along this one direction from the base point, the left one with negative scale
                // and the right one with positive.
                lineNormal = lineNormal.RotateXY(-Angle);
                _leftPoint = GetIntersectionPoint(roadPart.LeftLine, lineNormal, out _leftPointStation, -DefaultWidth);
                _rightPoint = GetIntersectionPoint(roadPart.RightLine, lineNormal, out _rightPointStation, DefaultWidth);
            }
            else
            {
                // Square section: side points are read at the same station on each side line
                // instead of by intersection.
                _leftPointStation = Station;
                _rightPointStation = Station;
                if (roadPart.LeftLine != null)
                {
                    _leftPoint = roadPart.LeftLine.Interpolate(Station);
                }
                else
                {
                    _leftPoint = _basePoint - lineNormal * DefaultWidth;
                }
                if (roadPart.RightLine != null)
                {
                    _rightPoint = roadPart.RightLine.Interpolate(Station);
                }
                else
                {
                    _rightPoint = _basePoint + lineNormal * DefaultWidth;
                }
            }
            // Runs last because it needs all three points set above.
            PostInit();
        }

        public void PostInit()
        {
            // Side lengths are horizontal distances only; Z differences between the points are
            // ignored.
            XYZ length = _basePoint - _leftPoint;
            LeftSideLength = length.Length2D;
            length = _basePoint - _rightPoint;
            RightSideLength = length.Length2D;
            // InitBase must run first, since the tangent is _uBase turned a quarter turn
            // counterclockwise in XY, e.g. (1,0,z) gives (0,1,0).
            InitBase();
            SectionTangent = new XYZ(-_uBase.Y, _uBase.X, 0.0);
        }

        /// <summary>
        /// Returns the point where the section line meets a feature line, with the feature line's
        /// station there as an out value.
        /// </summary>
        private XYZ GetIntersectionPoint(FeatureLine featureLine, XYZ lineNormal, out double stationOnFeatureLine, double scale = 1)
        {
            XYZ point = null;
            if (featureLine != null)
            {
                // The spline gives, per station, the signed offset of the feature line from the
                // section line; its root nearest this section's Station is the crossing, found by
                // damped Newton iteration.
                var spline = featureLine.GetIntersectionWithLineOnXY(_basePoint, lineNormal);
                stationOnFeatureLine = spline.FindRootAt(Station);
                point = featureLine.Interpolate(stationOnFeatureLine);
            }
            else
            {
                // Without a feature line the point sits scale units along the direction and the
                // station shifts by length·sin(Angle)·scale; e.g. a unit direction, Angle 0.5 rad
                // and scale 5 give Station + 2.40.
                stationOnFeatureLine = Station + lineNormal.Length * Math.Sin(Angle) * scale;
                point = _basePoint + lineNormal * scale;
            }
            return point;
        }

        /// <summary>
        /// The template shape is placed at the placement projected onto the section and mapped to
        /// global points. It is then extruded symmetrically into two layers of equal point count,
        /// e.g. thickness 0.4 gives offsets of minus and plus 0.2·SectionTangent.
        /// </summary>
        public List<List<XYZ>> GetBearingSolidMesh(SolidDescriptor solidDesc, XYZ placement)
        {
            var uPlacement = ProjectOnSection(placement);
            var layers = new List<List<XYZ>>();
            var shape = ShapeHelper.BearingTemplate(solidDesc, uPlacement);
            var half = solidDesc.Thickness * 0.5;
            List<XYZ> layer1 = new List<XYZ>();
            List<XYZ> layer2 = new List<XYZ>();
            var delta = SectionTangent * half;
            foreach (var p in shape.Points)
            {
                var pt = GetGlobalPoint(p);
                layer1.Add(pt - delta);
                layer2.Add(pt + delta);
            }
            layers.Add(layer1);
            layers.Add(layer2);

            return layers;
        }

        /// <summary>
        /// Asymmetric variant: the layers are not centred on the section, and the front layer sits
        /// FrontThickness·SectionTangent ahead of it.
        /// </summary>
        public List<List<XYZ>> GetBearingSolidMesh(SolidDescriptorEx solidDesc, XYZ placement)
        {
            var uPlacement = ProjectOnSection(placement);
            var layers = new List<List<XYZ>>();
            var shape = ShapeHelper.BearingTemplate(solidDesc, uPlacement);

            List<XYZ> layer1 = new List<XYZ>();
            List<XYZ> layer2 = new List<XYZ>();
            var referenceFront = SectionTangent * solidDesc.FrontThickness;
            var referenceBack = -SectionTangent * solidDesc.BackThickness;
            foreach (var p in shape.Points)
            {
                var pt = GetGlobalPoint(p);
                // referenceBack already points backward, so adding it moves layer1 back by
                // BackThickness along the tangent.
                layer1.Add(pt + referenceBack);
                layer2.Add(pt + referenceFront);
            }
            layers.Add(layer1);
            layers.Add(layer2);

            return layers;
        }

        /// <summary>
        /// Builds the seat layers the same way GetBearingSolidMesh does for a SolidDescriptor.
        /// </summary>
        public List<List<XYZ>> GetBearingSeatSolidMesh(SolidDescriptor solidDesc, XYZ placement)
        {
            var uPlacement = ProjectOnSection(placement);
            var layers = new List<List<XYZ>>();
            var shape = ShapeHelper.BearingTemplate(solidDesc, uPlacement);
            var half = solidDesc.Thickness * 0.5;
            List<XYZ> layer1 = new List<XYZ>();
            List<XYZ> layer2 = new List<XYZ>();
            var delta = SectionTangent * half;
            foreach (var p in shape.Points)
            {
                var pt = GetGlobalPoint(p);
                layer1.Add(pt - delta);
                layer2.Add(pt + delta);
            }
            layers.Add(layer1);
            layers.Add(layer2);

            return layers;
        }

        /// <summary>
        /// The pier template is not moved to a placement; its points go to GetGlobalPoint as the
        /// template gives them.
        /// </summary>
        public List<List<XYZ>> GetPierSolidMesh(PierSolidDescriptor solidDesc)
        {
            var layers = new List<List<XYZ>>();
            SectionShape shape = null;
            var solidType = solidDesc.SolidType;
            // Only TrapezoidalCube gets the trapezoidal template; every other solid type uses the
            // cube template.
            if (solidType == SimpleSolid.TrapezoidalCube)
            {
                shape = ShapeHelper.SectionTrapezoidalTemplate(solidDesc);
            }
            else
            {
                shape = ShapeHelper.SectionCubeTemplate(solidDesc);
            }
            var half = solidDesc.Thickness * 0.5;
            List<XYZ> layer1 = new List<XYZ>();
            List<XYZ> layer2 = new List<XYZ>();
            var delta = SectionTangent * half;
            foreach (var p in shape.Points)
            {
                var pt = GetGlobalPoint(p);
                layer1.Add(pt - delta);
                layer2.Add(pt + delta);
            }
            layers.Add(layer1);
            layers.Add(layer2);

            return layers;
        }

        /// <summary>
        /// Collection of points for representation of one abutment side, going down
        /// from low right
        /// </summary>
        public List<List<List<XYZ>>> GetAbutmentSolidMesh(AbutmentSolidDescriptor desc)
        {
            // result[0] ends up as the body (footprint at lower and upper level); when wings are
            // built, result[1] and result[2] hold the left and right wing faces.
            List<List<List<XYZ>>> result = new List<List<List<XYZ>>>();
            var layers = new List<List<XYZ>>();
            var up = new XYZ(0, 0, desc.UpperLevel);
            var down = new XYZ(0, 0, desc.LowerLevel);
            // Abutment direction: desc.Normal turned a quarter turn clockwise in XY with Z kept.
            // The side points lie along it at LeftWidth and RightWidth from the base point dropped
            // to Z 0.
            var normal = new XYZ(desc.Normal.Y, -desc.Normal.X, desc.Normal.Z);
            var start = new XYZ(BasePoint.X, BasePoint.Y, 0);
            var sideLeft = start - normal * desc.LeftWidth;
            var sideRight = start + normal * desc.RightWidth;
            // For unit vectors these are the cosines between each edge and Normal. Dividing a
            // thickness by them gives the step along the slanted edge whose component along Normal
            // equals that thickness, e.g. cos 0.5 and thickness 1 give a step of 2.
            double cos = desc.LeftEdge.DotProduct(desc.Normal);
            double cos2 = desc.RightEdge.DotProduct(desc.Normal);
            var leftBottomRegular = sideLeft - desc.LeftEdge * (desc.ForegroundThickness / cos);
            var rightBottomRegular = sideRight - desc.RightEdge * (desc.ForegroundThickness / cos2);
            var leftTopRegular = sideLeft + desc.LeftEdge * (desc.BackgroundThickness / cos);
            var rightTopRegular = sideRight + desc.RightEdge * (desc.BackgroundThickness / cos2);

            List<List<XYZ>> elements = null;
            List<List<XYZ>> elements2 = null;
            List<XYZ> layer1 = null;
            // Wings are built only when both length and thickness are positive; otherwise the
            // footprint is the plain four-point quadrilateral.
            if (desc.WingLength > 0 && desc.WingThickness > 0)
            {
                var wingLeftRight = leftTopRegular + desc.LeftEdge * desc.WingLength;
                var wingRightRight = rightTopRegular + desc.RightEdge * desc.WingLength;
                var wingLeftOut = leftTopRegular + normal * desc.WingThickness;
                var wingRightOut = rightTopRegular - normal * desc.WingThickness;
                var wingLeftInside = wingLeftRight + normal * desc.WingThickness;
                var wingRightInside = wingRightRight - normal * desc.WingThickness;


                // Eight-point footprint from the left wing's end, round both wings to the right
                // wing's end, then to the right and left bottom corners.
                layer1 = new List<XYZ> { wingLeftRight, wingLeftInside, wingLeftOut, wingRightOut, wingRightInside, wingRightRight, rightBottomRegular, leftBottomRegular };

                // Each wing is two vertical four-point faces rising from LowerLevel to
                // WingStartLevel at the body end and to WingEndLevel at the far end.
                elements = new List<List<XYZ>> { new List<XYZ> { new XYZ(wingLeftRight.X, wingLeftRight.Y, desc.LowerLevel), new XYZ(wingLeftRight.X, wingLeftRight.Y, desc.WingEndLevel), new XYZ(leftTopRegular.X, leftTopRegular.Y, desc.WingStartLevel), new XYZ(leftTopRegular.X, leftTopRegular.Y, desc.LowerLevel) },
                new List<XYZ>(){ new XYZ(wingLeftInside.X, wingLeftInside.Y, desc.LowerLevel), new XYZ(wingLeftInside.X, wingLeftInside.Y, desc.WingEndLevel), new XYZ(wingLeftOut.X, wingLeftOut.Y, desc.WingStartLevel), new XYZ(wingLeftOut.X, wingLeftOut.Y, desc.LowerLevel) }};
                elements2 = new List<List<XYZ>> { new List<XYZ> { new XYZ(wingRightInside.X, wingRightInside.Y, desc.LowerLevel), new XYZ(wingRightInside.X, wingRightInside.Y, desc.WingEndLevel), new XYZ(wingRightOut.X, wingRightOut.Y, desc.WingStartLevel), new XYZ(wingRightOut.X, wingRightOut.Y, desc.LowerLevel) },
                new List<XYZ>(){ new XYZ(wingRightRight.X, wingRightRight.Y, desc.LowerLevel), new XYZ(wingRightRight.X, wingRightRight.Y, desc.WingEndLevel), new XYZ(rightTopRegular.X, rightTopRegular.Y, desc.WingStartLevel), new XYZ(rightTopRegular.X, rightTopRegular.Y, desc.LowerLevel) } };

                result.Add(elements);
                result.Add(elements2);
            }
            else
            {
                layer1 = new List<XYZ> { leftTopRegular, rightTopRegular, rightBottomRegular, leftBottomRegular };
            }

            // The footprint is copied twice, with LowerLevel and UpperLevel added to each point's
            // Z.
            var layer2 = new List<XYZ>();
            var layer3 = new List<XYZ>();
            layer1.ForEach(p => layer2.Add(p + down));
            layer1.ForEach(p => layer3.Add(p + up));
            elements = new List<List<XYZ>>();
            elements.Add(layer2);
            elements.Add(layer3);
            // Inserted at index 0 so the body comes before any wings added above.
            result.Insert(0, elements);
            return result;
        }

        public void ChangeAngle(double newAngle, RoadPart roadPart)
        {
            // Recomputes only when the angle changes; NaN on either side always counts as a
            // change.
            if (newAngle != _angle)
            {
                _angle = newAngle;
                Initalize(roadPart);
            }
        }

        /// <summary>
        /// Height relative to the section's base point, e.g. global 105.2 over a base Z of 100
        /// gives 5.2.
        /// </summary>
        public double GetLocalLevel(double globalLevel)
        {
            return globalLevel - _basePoint.Z;
        }

        public void ChangeStation(double newStation, RoadPart roadPart, bool force = false)
        {
            // force recomputes even when the station is unchanged.
            if (newStation != Station || force)
            {
                Station = newStation;
                Initalize(roadPart);
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Static, so setting it changes the fallback width for every section computed afterwards.
        /// </summary>
        [XmlAttribute]
        public static double DefaultWidth
        {
            get { return _defaultWidth; }
            set { _defaultWidth = value; }
        }

        [XmlAttribute]
        public double Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        [XmlAttribute]
        public double LeftPointStation
        {
            get { return _leftPointStation; }
            set { _leftPointStation = value; }
        }

        [XmlAttribute]
        public double RightPointStation
        {
            get { return _rightPointStation; }
            set { _rightPointStation = value; }
        }

        [XmlAttribute]
        public double LeftSideLength { set; get; }

        [XmlAttribute]
        public double RightSideLength { set; get; }

        /// <summary>
        /// Total horizontal width from the left point through the base point to the right point.
        /// </summary>
        [XmlIgnore]
        public double SideLength { get { return LeftSideLength + RightSideLength; } }

        [XmlElement]
        public XYZ SectionTangent { set; get; }

        /// <summary>
        /// Backed by _uBase, the vector InitBase builds; setting it does not update SectionTangent.
        /// </summary>
        [XmlElement]
        public XYZ SectionNormal
        {
            get
            {
                return _uBase;
            }
            set
            {
                _uBase = value;
            }
        }
        #endregion

        public double GetAzimuth(XYZ trueNorth)
        {
            // Builds the base frame on first use when it was not set.
            if (SectionNormal == null)
            {
                InitBase();
            }
            // Angle between true north and the reversed normal, 0 to π for unit vectors, negated
            // when the normal points toward +X. E.g. with north (0,1,0), normal (1,0,0) gives -π/2
            // and normal (0,-1,0) gives 0.
            var AzimuthZ = Math.Acos((-SectionNormal).DotProduct(trueNorth));
            if (SectionNormal.X > 0)
            {
                AzimuthZ = -AzimuthZ;
            }
            return AzimuthZ;
        }

        /// <summary>
        /// Stations and side lengths are scaled here and the base class scales the rest, e.g.
        /// factor 1000 turns a side length of 5 into 5000.
        /// </summary>
        public override void Scale(double scale)
        {
            _leftPointStation *= scale;
            _rightPointStation *= scale;
            LeftSideLength *= scale;
            RightSideLength *= scale;
            base.Scale(scale);
        }

        public override void Transform(Matrix3D matrix, double scale)
        {
            // Stations and lengths are distances, so only the scale factor applies to them; the
            // matrix goes to the base class.
            _leftPointStation *= scale;
            _rightPointStation *= scale;
            LeftSideLength *= scale;
            RightSideLength *= scale;
            base.Transform(matrix, scale);
        }

        public void UpdateFrom(BentSection section)
        {
            base.UpdateFrom(section);
            // Angle is copied after the base members.
            Angle = section.Angle;
        }

        public BentSection Clone()
        {
            // UpdateFrom gives the copy points of its own, so scaling it leaves this section as it is.
            var copy = (BentSection)MemberwiseClone();
            copy.UpdateFrom(this);
            return copy;
        }

    }
}
