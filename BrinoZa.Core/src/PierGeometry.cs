/*
 * Turns a pier descriptor and the positions of its bearings into concrete solids: bearing and seat
 * templates, a cap, pillars and a foundation. Create drives the process. It derives the sitting
 * level from the lowest bearing and sizes the cap, using defaults for values that are not
 * positive. It then places pillars either from the descriptor's own list or, when there is no cap,
 * one under each bearing. Each static helper fills one part of the shared geometry object.
 * PierSolidDescriptor and Pillar are the serialized result types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("PierGeometry")]
    public class PierGeometry
    {
        private List<double> _seats = new List<double>();
        protected PierGeometry() { }

        [XmlElement]
        public PierSolidDescriptor Cap { get; internal set; }

        private List<Pillar> _pillars = new List<Pillar>();
        [XmlElement]
        public List<Pillar> Pillars { get { return _pillars; } }

        /// <summary>
        /// Height of each bearing's seat, one per bearing in input order; GetSittingElevation sets
        /// it as a side effect.
        /// </summary>
        [XmlElement]
        public List<double> SeatHeights { get; internal set; }

        [XmlElement]
        public SolidDescriptor Bearing { get; internal set; }

        [XmlElement]
        public SolidDescriptor Seat { get; internal set; }

        [XmlElement]
        public PierSolidDescriptor Foundation { get; set; }

        /// <summary>
        /// Returns an empty geometry when the node's descriptor is not a PierDescriptor. The
        /// bearings list must not be empty, because the sitting level is taken from its lowest
        /// point.
        /// </summary>
        public static PierGeometry Create(SubStructureDescriptor.PierNode node, List<XYZ> bearings)
        {
            PierDescriptor desc = node.Descriptor as PierDescriptor;
            PierGeometry geometry = new PierGeometry();

            if (desc != null)
            {
                BentSection bent = node.Bent;
                // Bearing and seat dimensions come from the previous span's bearing line.
                BearingDescriptor dbearing = node.Descriptor.PreviousSpanBearingLine.Bearings;

                CreateBearingAndSeatTemplates(geometry, dbearing);
                // This must run before the cap is sized, because it fixes the level on which the
                // cap top sits and fills SeatHeights.
                var localSittingLevel = geometry.GetSittingElevation(bearings, dbearing);

                // Values that are not positive fall back to defaults here and below: 2.2 for
                // heights, 3.0 for thickness, and the bent's side lengths for widths.
                double capHeight = desc.CapHeight <= 0.0 ? 2.2 : desc.CapHeight;
                double foundationElevation = desc.FoundationElevation;

                double localStartLevel = bent.GetLocalLevel(localSittingLevel);
                double localFoundationElevation = bent.GetLocalLevel(foundationElevation);

                // Pillars end where the cap begins, one cap height below the sitting level; for
                // example, sitting level 9.7 and cap height 2.2 put the pillar tops at 7.5.
                double pillarElevation = localSittingLevel - capHeight;

                // Without a cap, pillars reach up to the sitting level itself, one under each
                // bearing.
                if (desc.Cap == CapType.None)
                {
                    CreatePillarsUnderBearingsGeometry(desc, geometry, bearings, bent, foundationElevation, localSittingLevel);
                }
                else
                {
                    // A hammerhead cap is a cube topped by a trapezoid. It needs ExtendedCap to be
                    // set, because its upper chamfer sizes are read without a null check.
                    if (desc.Cap == CapType.Hammerhead)
                    {
                        double LeftWidth = desc.LeftWidth <= 0 ? bent.LeftSideLength : desc.LeftWidth;
                        double RightWidth = desc.RightWidth <= 0 ? bent.RightSideLength : desc.RightWidth;
                        // The cube height plus TrapezoidHeight equals capHeight. LowerHalfWidth is
                        // the mean of the two widths less the upper chamfer width, so widths 4 and
                        // 6 with chamfer 1 give 4.
                        geometry.Cap = new PierSolidDescriptor
                        {
                            SolidType = SimpleSolid.TrapezoidalCube,
                            Height = capHeight - desc.ExtendedCap.UpperChampferHeight,
                            LeftWidth = LeftWidth,
                            RightWidth = RightWidth,
                            Thickness = desc.Thickness <= 0 ? 3.0 : desc.Thickness,
                            VerticalOffset = localStartLevel,
                            TrapezoidHeight = desc.ExtendedCap.UpperChampferHeight,
                            LowerHalfWidth = (LeftWidth + RightWidth) * 0.5 - desc.ExtendedCap.UpperChampferWidth
                        };
                    }
                    else
                    {
                        geometry.Cap = new PierSolidDescriptor
                        {
                            SolidType = SimpleSolid.Cube,
                            Height = capHeight,
                            LeftWidth = desc.LeftWidth <= 0 ? bent.LeftSideLength : desc.LeftWidth,
                            RightWidth = desc.RightWidth <= 0 ? bent.RightSideLength : desc.RightWidth,
                            Thickness = desc.Thickness <= 0 ? 3.0 : desc.Thickness,
                            VerticalOffset = localStartLevel
                        };
                    }

                    CreatePillarsGeometry(desc, geometry, bent, foundationElevation, pillarElevation);
                }

                // The foundation is built whatever the cap type, provided the descriptor has one.
                CreateFoundationGeometry(desc, geometry, bent, localFoundationElevation);
            }

            return geometry;
        }

        /// <summary>
        /// Places the pier top so that the lowest bearing keeps exactly the minimal seat height.
        /// Example: bearing Z values of 10.0 and 10.3, with BearingHeight 0.2 and a minimal seat of
        /// 0.1, give elevation 9.7 and SeatHeights of 0.1 and 0.4. Enumerable.Min throws on an
        /// empty list.
        /// </summary>
        protected double GetSittingElevation(List<XYZ> bearings, BearingDescriptor bearing)
        {
            double bearingHeight = bearing.BearingHeight + bearing.BearingSeatMinimalHeight;
            double pierStartElevation = bearings.Min(p => p.Z) - bearingHeight;

            // SeatHeights containe heights of base of bearing
            SeatHeights = bearings.Select(p => p.Z - pierStartElevation - bearing.BearingHeight).ToList();

            return pierStartElevation;
        }

        /// <summary>
        /// Both templates are centred, with half their width on each side. The seat is raised by
        /// the bearing height, and its thickness is the front plus back thickness, which are also
        /// kept separately.
        /// </summary>
        protected static void CreateBearingAndSeatTemplates(PierGeometry geometry, BearingDescriptor bearing)
        {
            double bearingHalfWidth = bearing.BearingWidth * 0.5;
            geometry.Bearing = new SolidDescriptor
            {
                SectionShapeCircular = bearing.IsCircular,
                Height = bearing.BearingHeight,
                Thickness = bearing.BearingThickness,
                LeftWidth = bearingHalfWidth,
                RightWidth = bearingHalfWidth,
                VerticalOffset = 0.0
            };

            double bearingSeatHalfWidth = bearing.BearingSeatWidth * 0.5;
            geometry.Seat = new SolidDescriptorEx
            {
                Thickness = bearing.BearingSeatFrontThickness + bearing.BearingSeatBackThickness,
                FrontThickness = bearing.BearingSeatFrontThickness,
                BackThickness = bearing.BearingSeatBackThickness,
                LeftWidth = bearingSeatHalfWidth,
                RightWidth = bearingSeatHalfWidth,
                VerticalOffset = bearing.BearingHeight
            };
        }

        internal static void CreateFoundationGeometry(SupportDescriptor desc, PierGeometry geometry,
                                                      BentSection bent, double localFoundationElevation)
        {
            // Without a foundation descriptor, no foundation solid is made and geometry.Foundation
            // stays null.
            if (desc.Foundation != null)
            {
                var fondation = desc.Foundation;
                // The Thickness expression compares the sum of front and back thickness with zero,
                // because + binds tighter than <=. So 1.5 and 1.5 give 3.0, and 0 and 0 also give
                // 3.0 through the fallback.
                geometry.Foundation = new PierSolidDescriptor
                {
                    SolidType = SimpleSolid.Cube,
                    Height = fondation.Height <= 0 ? 2.2 : fondation.Height,
                    LeftWidth = fondation.LeftWidth <= 0 ? bent.LeftSideLength : fondation.LeftWidth,
                    RightWidth = fondation.RightWidth <= 0 ? bent.RightSideLength : fondation.RightWidth,
                    Thickness = fondation.FrontThickness + fondation.BackThickness <= 0 ? 3.0 : fondation.FrontThickness + fondation.BackThickness,
                    VerticalOffset = localFoundationElevation
                };
            }
        }

        internal static void CreatePillarsGeometry(SupportDescriptor desc, PierGeometry geometry, BentSection bent,
                                                   double foundationElevation, double pillarElevation)
        {
            if (desc.Pillars != null)
            {
                foreach (var pillar in desc.Pillars)
                {
                    // SectionPosition locates the pillar along the bent section line, which gives
                    // its plan X and Y.
                    XYZ position = bent.GetGlobalPointOnSectionLine(pillar.SectionPosition);
                    // A pillar's own foundation raises its bottom by the foundation height; a
                    // missing or non-positive height adds nothing.
                    double foundationHeight = pillar.Foundation != null && pillar.Foundation.Height > 0.0
                        ? pillar.Foundation.Height : 0;

                    geometry.Pillars.Add(new Pillar
                    {
                        TopLevel = pillarElevation,
                        BottomLevel = foundationElevation + foundationHeight,
                        AxisCoordinateX = position.X,
                        AxisCoordinateY = position.Y,
                        Thickness = pillar.Thickness,
                        LeftWidth = pillar.LeftWidth,
                        RightWidth = pillar.RightWidth,
                        SectionTangent = bent.SectionTangent,
                        Section = pillar.SectionType,
                        Radius = pillar.Radius
                    });
                }
            }
        }

        /// <summary>
        /// The first pillar descriptor serves as the template for a pillar under every bearing. The
        /// descriptor's own pillar list is left as it is.
        /// </summary>
        internal static void CreatePillarsUnderBearingsGeometry(SupportDescriptor desc, PierGeometry geometry, List<XYZ> bearings,
                                                                BentSection bent, double foundationElevation, double pillarElevation)
        {
            // A null or empty pillar list yields no pillars, and pillar descriptors after the
            // first are ignored.
            if (desc.Pillars != null && desc.Pillars.Count > 0)
            {
                var pillarTemplate = desc.Pillars.First();
                foreach (var bearing in bearings)
                {
                    double foundationHeight = pillarTemplate.Foundation != null && pillarTemplate.Foundation.Height > 0.0
                        ? pillarTemplate.Foundation.Height : 0;

                    // The pillar axis takes the bearing's plan position, so pillars match the
                    // bearings one to one, in bearing order.
                    geometry.Pillars.Add(new Pillar
                    {
                        TopLevel = pillarElevation,
                        BottomLevel = foundationElevation + foundationHeight,
                        AxisCoordinateX = bearing.X,
                        AxisCoordinateY = bearing.Y,
                        Thickness = pillarTemplate.Thickness,
                        LeftWidth = pillarTemplate.LeftWidth,
                        RightWidth = pillarTemplate.RightWidth,
                        SectionTangent = bent.SectionTangent,
                        Section = pillarTemplate.SectionType,
                        Radius = pillarTemplate.Radius
                    });
                }
            }
        }
    }

    /// <summary>
    /// Extends a solid with the trapezoid data, which is filled only for hammerhead caps, and with
    /// the solid kind, which only this assembly can set.
    /// </summary>
    [XmlType("PierSolid")]
    public class PierSolidDescriptor : SolidDescriptor
    {
        [XmlAttribute]
        public double TrapezoidHeight { get; set; }

        [XmlAttribute]
        public double LowerHalfWidth { get; set; }

        [XmlAttribute]
        public SimpleSolid SolidType { get; internal set; }
    }

    /// <summary>
    /// Result record for one pillar, holding its levels and plan axis coordinates as worked out by
    /// PierGeometry.
    /// </summary>
    [XmlType("PillarGeometry")]
    public class Pillar
    {
        [XmlAttribute]
        public double AxisCoordinateX { get; set; }

        [XmlAttribute]
        public double AxisCoordinateY { get; set; }

        [XmlAttribute]
        public double LeftWidth { get; set; }

        [XmlAttribute]
        public double RightWidth { get; set; }

        [XmlAttribute]
        public double Height { get; set; }

        [XmlAttribute]
        public double Thickness { get; set; }

        [XmlAttribute]
        public PillarSectionType Section { get; set; }

        [XmlAttribute]
        public double TopLevel { get; set; }

        [XmlAttribute]
        public double BottomLevel { get; set; }

        [XmlElement]
        public XYZ SectionTangent { get; set; }

        [XmlAttribute]
        public double FoundationThickness { get; set; }

        [XmlAttribute]
        public double FoundationHeight { get; set; }

        [XmlAttribute]
        public double FoundationLeftWidth { get; set; }

        [XmlAttribute]
        public double FoundationRightWidth { get; set; }

        [XmlAttribute]
        public double Radius { get; set; }
    }
}
