/*
 * Builds the solids of one abutment from its support description, the road and the bent section it
 * stands on. Create picks the bearing line on the span side and works out the sitting level, cap
 * bottom and wing levels. It packs these into two solid descriptions, then fills in the cap,
 * pillars and foundation in that order. A node whose descriptor is not an abutment gets a geometry
 * with every solid left null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("AbutmentGeometry")]
    public class AbutmentGeometry : PierGeometry
    {
        protected AbutmentGeometry() : base() { }

        public List<List<XYZ>> UpperCuttingSolid { get; private set; }
        public List<List<XYZ>> ShelveCuttingSolid { get; private set;}
        public List<List<XYZ>> CapSolid { get; private set; }
        public List<List<XYZ>> LeftWingCuttingSolid { get; private set; }
        public List<List<XYZ>> RightWingCuttingSolid { get; private set; }

        public static AbutmentGeometry Create(SubStructureDescriptor.PierNode node, List<XYZ> bearings, RoadPart roadPart, BridgeDescriptor descriptor)
        {
            var geom = new AbutmentGeometry();
            if (node.Descriptor is AbutmentDescriptor abutmentDesc)
            {
                var section = node.Bent;

                // The first support carries the span after it, so it takes the next-span bearings;
                // every other abutment uses the line of the span before it.
                var bearingDesc = (descriptor.SubStructure.Piers.First().Bent.Station == section.Station
                    ? node.Descriptor.NextSpanBearingLine.Bearings
                    : node.Descriptor.PreviousSpanBearingLine.Bearings);

                CreateBearingAndSeatTemplates(geom, bearingDesc);
                // A node with a following span gets the reversed bent tangent, so a start abutment
                // and an end abutment point their solids in opposite directions.
                var normal = node.NextSpan != null ? -section.SectionTangent : section.SectionTangent;
                var foundationLevelLocal = abutmentDesc.FoundationElevation;
                var topLevel = section.GetGlogalLevel(descriptor.SuperStructure.Road.VerticalOffset + section.Length * 0.25);
                var sittingLevel = geom.GetSittingElevation(bearings, bearingDesc);
                double capHeight = 2.2;
                double wingLength = 0, wingThickness = 0, wingZBottomOffset = 0, wingZUndercutOffset = 0;
                var foundationLevel = section.GetLocalLevel(foundationLevelLocal);

                XYZ leftNormal, rightNormal;
                // Without pillars the cap reaches down to the foundation: sitting level 10 and
                // foundation elevation 4 give a cap height of 6 and a lower level of 4. With
                // pillars the cap uses the descriptor's own height, and the pillars fill the gap
                // below it.
                if (abutmentDesc.Pillars == null || abutmentDesc.Pillars.Count == 0)
                {
                    capHeight = sittingLevel - foundationLevelLocal;
                }
                else
                {
                    capHeight = abutmentDesc.CapHeight;
                }
                double lowerLevel = sittingLevel - capHeight;
                if (abutmentDesc.Wings != null)
                {
                    leftNormal = normal.RotateXY(abutmentDesc.Wings.LeftWingAngle);
                    rightNormal = normal.RotateXY(abutmentDesc.Wings.RightWingAngle);
                    wingLength = abutmentDesc.Wings.WingwallLength;
                    wingThickness = abutmentDesc.Wings.WingwallThickness;
                    // Wing levels are measured up from the cap bottom: lower level 4, bottom
                    // offset 1 and undercut height 2 give a wing start of 5 and an end of 7.
                    wingZBottomOffset = sittingLevel - capHeight + abutmentDesc.Wings.WingwallBottomHeightOffset;
                    wingZUndercutOffset = sittingLevel - capHeight + abutmentDesc.Wings.WingwallBottomHeightOffset + abutmentDesc.Wings.WingwallUndercutHeight;
                }
                else
                {
                    // With no wings both side edges follow the normal, and wing length, thickness
                    // and levels stay 0.
                    leftNormal = normal;
                    rightNormal = normal;
                }

                // The cap runs from the cap bottom to the top level. Its back reaches through the
                // wall and background thicknesses combined.
                var cap = new AbutmentSolidDescriptor
                {
                    LeftEdge = leftNormal,
                    RightEdge = rightNormal,
                    Normal = normal,
                    LeftWidth = abutmentDesc.LeftWidth,
                    RightWidth = abutmentDesc.RightWidth,
                    WingLength = wingLength,
                    WingThickness = wingThickness,
                    BackgroundThickness = abutmentDesc.WallThickness + abutmentDesc.BackroundThickness,
                    ForegroundThickness = abutmentDesc.ForegroundThickness,
                    UpperLevel = topLevel,
                    LowerLevel = lowerLevel,

                    WingStartLevel = wingZBottomOffset,
                    WingEndLevel = wingZUndercutOffset,
                };

                // The shelve is the cap outline narrowed by the side wall thickness on each side,
                // with no wall thickness behind. It runs from the sitting level up to the top.
                var shelve = new AbutmentSolidDescriptor
                {
                    LeftEdge = leftNormal,
                    RightEdge = rightNormal,
                    Normal = normal,
                    LeftWidth = abutmentDesc.LeftWidth - abutmentDesc.SideWallThickness,
                    RightWidth = abutmentDesc.RightWidth - abutmentDesc.SideWallThickness,
                    BackgroundThickness = abutmentDesc.BackroundThickness,
                    ForegroundThickness = abutmentDesc.ForegroundThickness,
                    UpperLevel = topLevel,
                    LowerLevel = sittingLevel,
                };

                CreateAbutmentCap(geom, node, roadPart, descriptor, abutmentDesc, cap, shelve);
                // Pillars span from the foundation elevation up to the cap bottom, so they need
                // the lower level computed above.
                CreatePillarsGeometry(abutmentDesc, geom, section, foundationLevelLocal, lowerLevel);
                CreateFoundationGeometry(abutmentDesc, geom, section, foundationLevel);
            }
            return geom;
        }

        private static void CreateAbutmentCap(AbutmentGeometry geometry,
                                              SubStructureDescriptor.PierNode node,
                                              RoadPart roadPart,
                                              BridgeDescriptor descriptor,
                                              AbutmentDescriptor desc,
                                              AbutmentSolidDescriptor capDesc,
                                              AbutmentSolidDescriptor shelveDesc)
        {
            geometry.UpperCuttingSolid = roadPart.CalculateAbutmentUpperCuttingSolid(node, descriptor, capDesc.UpperLevel);
            var mesh = node.Bent.GetAbutmentSolidMesh(capDesc);
            geometry.CapSolid = mesh.FirstOrDefault();
            // The mesh list holds the cap first. The second and third entries become the left and
            // right wing cutting solids only when there are more than two; otherwise those stay
            // null.
            if (mesh.Count > 2)
            {
                geometry.LeftWingCuttingSolid = mesh[1];
                geometry.RightWingCuttingSolid = mesh[2];
            }

            geometry.ShelveCuttingSolid = node.Bent.GetAbutmentSolidMesh(shelveDesc).FirstOrDefault();
        }
    }
}
