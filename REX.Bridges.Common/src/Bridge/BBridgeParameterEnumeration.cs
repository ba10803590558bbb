/*
 * Supplies the string names under which bridge element parameters are published, grouped into
 * nested classes that serve only as scopes for const fields. Several groups inherit from one
 * another, so a name looked up through a derived group resolves to the constant on its nearest
 * base; for example, Abutment.Station resolves to Support.Station. Where a derived group
 * redeclares a name, the new value hides the base one for lookups through that group and below, so
 * a group can give a shared member name its own prefixed string. Because the values are C#
 * constants, they are copied into referencing code at compile time, and a changed value reaches
 * other assemblies only when those are rebuilt.
 */
namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// The naming rule of the element parameter is based on the following rules.
    /// - If the same parameters are in the superclass and subclass, overwrite instaed of override.
    /// </summary>
    public abstract class BBridgeParameterEnumeration
    {
        /// <summary>
        /// The protected constructor, repeated on the nested groups, keeps them from being
        /// instantiated outside a derived type; they are read only for their constants.
        /// </summary>
        protected BBridgeParameterEnumeration() { }

        /// <summary>
        /// Support inherits Element, so Support.Name, Support.Side and Support.SideOffset resolve
        /// to Element's unprefixed strings without being declared here.
        /// </summary>
        public abstract class Support : BBridgeParameterEnumeration.Element
        {
            public const string RightSlopeAngle = "RightSlopeAngle";

            public const string LeftSlopeAngle = "LeftSlopeAngle";

            public const string LeftSlope = "LeftSlope";

            public const string RightSlope = "RightSlope";

            /// <summary>
            /// Azimuth, SkewAngle and Station repeat names already on Element with the same
            /// strings, so lookups through Support or Element yield the same value either way.
            /// </summary>
            public const string Azimuth = "Azimuth";

            public const string SkewAngle = "SkewAngle";

            public const string Station = "Station";

            public const string LeftAlignmentOffset = "LeftAlignmentOffset";

            public const string RightAlignmentOffset = "RightAlignmentOffset";

            public const string Width = "Width";

            public const string LeftWidth = "LeftWidth";

            public const string RightWidth = "RightWidth";

            /// <summary>
            /// Height hides Element.Height with the same string; Deck and Roadway are the groups
            /// that map Height to a different value.
            /// </summary>
            public const string Height = "Height";

            /// <summary>
            /// Abutment inherits this unchanged, so Abutment.GroundLevelOffset yields
            /// "GroundLevelOffset", while Pier hides it with a prefixed string.
            /// </summary>
            public const string GroundLevelOffset = "GroundLevelOffset";

            public const string GroundLevel = "GroundLevel";

            public const string DisplayGroundLevel = "DisplayGroundLevel";

            protected Support() { }
        }

        /// <summary>
        /// Abutment prefixes each of its own names with "Abutment_" so they stay distinct from pier
        /// and shared names, while everything from Support and Element is still reachable through
        /// it unprefixed.
        /// </summary>
        public abstract class Abutment : BBridgeParameterEnumeration.Support
        {
            public const string BackWallLeftSlope = "Abutment_BackWallLeftSlope";

            public const string BackWallRightSlope = "Abutment_BackWallRightSlope";

            public const string BackWallLeftSlopeAngle = "Abutment_BackWallLeftSlopeAngle";

            public const string BackWallRightSlopeAngle = "Abutment_BackWallRightSlopeAngle";

            public const string Depth = "Abutment_Depth";

            public const string BentDistance = "Abutment_BentDistance";

            public const string DeckOffset = "Abutment_DeckOffset";

            public const string BentDepth1 = "Abutment_BentDepth1";

            /// <summary>
            /// The member name says Thickness but the value handed out is "Abutment_BackWallDepth";
            /// what callers receive is always the string, never the member name.
            /// </summary>
            public const string BackWallThickness = "Abutment_BackWallDepth";

            public const string BearingWallHeight = "Abutment_BearingWallHeight";

            public const string WingWallLeft_Angle = "Abutment_WingWallLeft_Angle";

            public const string WingWallRight_Angle = "Abutment_WingWallRight_Angle";

            public const string WingWallHeight = "Abutment_WingWallHeight";

            public const string WingWallLength = "Abutment_WingWallLength";

            public const string WingWallThickness = "Abutment_WingWallThickness";

            public const string WingWallOffsetBottom = "Abutment_WingWallOffsetBottom";

            public const string BackWallWidth = "Abutment_BackWallWidth";

            public const string BackWallHeight = "Abutment_BackWallHeight";


            /// <summary>
            /// Slope differs by support kind: Abutment.Slope is "Abutment_Slope" and Pier.Slope is
            /// "Pier_Slope", although neither hides a Support member.
            /// </summary>
            public const string Slope = "Abutment_Slope";

            protected Abutment() { }

        }

        /// <summary>
        /// Pier mirrors Abutment with a "Pier_" prefix, sharing the Depth and Slope member names
        /// but not their strings.
        /// </summary>
        public abstract class Pier : BBridgeParameterEnumeration.Support
        {
            public const string Slope = "Pier_Slope";

            public const string Depth = "Pier_Depth";

            /// <summary>
            /// The new modifier hides Support.GroundLevelOffset, so Pier.GroundLevelOffset yields
            /// "Pier_GroundLevelOffset" while Support.GroundLevelOffset and
            /// Abutment.GroundLevelOffset still yield "GroundLevelOffset".
            /// </summary>
            public new const string GroundLevelOffset = "Pier_GroundLevelOffset";

            public const string Cap_Height = "Pier_Cap_Height";

            public const string WallHeight = "Pier_WallHeight";

            public const string FoundationHeight = "Pier_FoundationHeight";

            protected Pier() { }

        }

        /// <summary>
        /// Bearings derives directly from Element, not from Support, and prefixes its own names
        /// with "Bearings_".
        /// </summary>
        public abstract class Bearings : BBridgeParameterEnumeration.Element
        {
            public const string BearingHeight = "Bearings_BearingHeight";

            public const string BearingWidth = "Bearings_BearingWidth";

            public const string BearingDepth = "Bearings_BearingDepth";

            public const string BearingPedestalDepth1 = "Bearings_BearingPedestalDepth1";

            public const string BearingPedestalDepth2 = "Bearings_BearingPedestalDepth2";

            public const string BearingPedestalHeight1 = "Bearings_BearingPedestalHeight1";

            public const string BearingPedestalHeight2 = "Bearings_BearingPedestalHeight2";

            public const string BearingPedestalHeight3 = "Bearings_BearingPedestalHeight3";

            public const string BearingPedestalHeight4 = "Bearings_BearingPedestalHeight4";

            public const string BearingPedestalWidth1 = "Bearings_BearingPedestalWidth1";

            public const string BearingPedestalWidth2 = "Bearings_BearingPedestalWidth2";

            public const string BearingPedestalWidth = "Bearings_BearingPedestalWidth";

            public const string MinBearingPedestalHeight = "Bearings_MinBearingPedestalHeight";

            /// <summary>
            /// This hides Element.SkewAngle with a prefixed value, so Bearings.SkewAngle is
            /// "Bearings_SkewAngle", whereas Support.SkewAngle and Element.SkewAngle are both
            /// "SkewAngle".
            /// </summary>
            public const string SkewAngle = "Bearings_SkewAngle";

            public const string BearingDistance = "Bearings_BearingDistance";

            public const string NBearings = "Bearings_NBearings";

            public const string LeftmostBearingOffset = "Bearings_LeftmostBearingOffset";

            public const string RightmostBearingOffset = "Bearings_RightmostBearingOffset";

            /// <summary>
            /// The members suffixed 1 and 2 repeat the unsuffixed count, distance and outermost
            /// offset names, each under its own distinct string.
            /// </summary>
            public const string NBearings1 = "Bearings_NBearings1";

            public const string LeftmostBearingOffset1 = "Bearings_LeftmostBearingOffset1";

            public const string RightmostBearingOffset1 = "Bearings_RightmostBearingOffset1";

            public const string BearingDistance1 = "Bearings_BearingDistance1";

            public const string NBearings2 = "Bearings_NBearings2";

            public const string LeftmostBearingOffset2 = "Bearings_LeftmostBearingOffset2";

            public const string RightmostBearingOffset2 = "Bearings_RightmostBearingOffset2";

            public const string BearingDistance2 = "Bearings_BearingDistance2";

            protected Bearings() { }

        }


        /// <summary>
        /// OnSupportElement adds a single prefixed offset to the shared names it inherits from
        /// Element.
        /// </summary>
        public abstract class OnSupportElement : BBridgeParameterEnumeration.Element
        {
            public const string OffsetFromSupportStation = "OnSupportElement_OffsetFromSupportStation";

            protected OnSupportElement() { }
        }

        /// <summary>
        /// Deck redeclares several names that Common also carries, with matching strings, so for
        /// example Deck.LeftWidth and Common.LeftWidth hand out the same value.
        /// </summary>
        public abstract class Deck : BBridgeParameterEnumeration.Element
        {
            /// <summary>
            /// Height is mapped to "Depth", hiding Element.Height; Deck.Height,
            /// DeckWithHaunches.Height and Roadway.Height therefore yield "Depth", while
            /// Girder.Height and Support.Height yield "Height".
            /// </summary>
            public const string Height = "Depth";

            public const string LeftAlignmentOffset = "LeftAlignmentOffset";

            public const string RightAlignmentOffset = "RightAlignmentOffset";

            public const string LeftWidth = "LeftWidth";

            public const string RightWidth = "RightWidth";

            public const string LeftAngle = "LeftAngle";

            public const string RightAngle = "RightAngle";

            protected Deck() { }
        }

        /// <summary>
        /// DeckWithHaunches is the only group here that is not abstract. Its haunch strings match
        /// those on Haunch; for example, HaunchWidth equals Haunch.Width and HaunchMinHeight equals
        /// Haunch.MinHeight.
        /// </summary>
        public class DeckWithHaunches : Deck
        {
            public const string HaunchMinHeight = "HaunchMinHeight";

            public const string HaunchWidth = "HaunchWidth";

            public const string HaunchAngle = "HaunchAngle";

            /// <summary>
            /// HaunchHeightWithAngle hands out "TopHeight", the same string as Haunch.TopHeight and
            /// Common.TopHeight.
            /// </summary>
            public const string HaunchHeightWithAngle = "TopHeight";

        }

        /// <summary>
        /// Roadway repeats Deck's names and values but is a sibling under Element, not a subclass
        /// of Deck, and it adds its own end offset.
        /// </summary>
        public abstract class Roadway : BBridgeParameterEnumeration.Element
        {
            public const string Height = "Depth";

            public const string LeftAlignmentOffset = "LeftAlignmentOffset";

            public const string RightAlignmentOffset = "RightAlignmentOffset";

            public const string LeftWidth = "LeftWidth";

            public const string RightWidth = "RightWidth";

            public const string LeftAngle = "LeftAngle";

            public const string RightAngle = "RightAngle";

            /// <summary>
            /// EndOffset is prefixed per group: Roadway.EndOffset is "RoadwayEndOffset" and
            /// Barrier.EndOffset is "BarrierEndOffset".
            /// </summary>
            public const string EndOffset = "RoadwayEndOffset";

            protected Roadway() { }
        }

        /// <summary>
        /// Barrier redeclares Height, which hides Element.Height with the same "Height" string.
        /// </summary>
        public abstract class Barrier : BBridgeParameterEnumeration.Element
        {
            public const string Height = "Height";

            public const string Width = "Width";

            public const string TopAngle = "TopAngle";

            public const string BottomAngle = "BottomAngle";

            public const string HorizontalOffset = "HorizontalOffset";

            public const string VerticalOffset = "VerticalOffset";

            public const string EndOffset = "BarrierEndOffset";

            protected Barrier() { }
        }

        /// <summary>
        /// Element is the base of Support, Bearings, OnSupportElement, Deck, Roadway, Barrier and
        /// SpannedElement. Its unprefixed names are what those groups expose unless they hide them.
        /// </summary>
        public abstract class Element
        {
            public const string Station = "Station";

            public const string SkewAngle = "SkewAngle";

            public const string Azimuth = "Azimuth";

            public const string Name = "Name";

            public const string Side = "Side";

            public const string SideOffset = "SideOffset";

            public const string Height = "Height";

            protected Element() { }
        }

        /// <summary>
        /// Common stands outside the Element hierarchy, so its names are reached only through
        /// Common itself. Many of its strings coincide with other groups' strings, such as
        /// BackStation with SpannedElement.BackStation.
        /// </summary>
        public abstract class Common
        {
            public const string BackStation = "BackStation";

            public const string FrontStation = "FrontStation";

            public const string Height = "Height";

            public const string Width = "Width";

            public const string BottomOffset = "BottomOffset";

            public const string TopOffset = "TopOffset";

            public const string LeftOffset = "LeftOffset";

            public const string RightOffset = "RightOffset";

            public const string LeftWidth = "LeftWidth";

            public const string RightWidth = "RightWidth";

            public const string Angle = "Angle";

            public const string SideAngle = "SideAngle";

            public const string BottomAngle = "BottomAngle";

            public const string TopAngle = "TopAngle";

            public const string LeftAngle = "LeftAngle";
            
            public const string RightAngle = "RightAngle";

            public const string LeftAlignmentOffset = "LeftAlignmentOffset";
            
            public const string RightAlignmentOffset = "RightAlignmentOffset";

            public const string HorizontalOffset = "HorizontalOffset";

            public const string VerticalOffset = "VerticalOffset";

            public const string TopWidth = "TopWidth";

            public const string BottomWidth = "BottomWidth";

            public const string CenterWidth = "CenterWidth";

            public const string TopHeight = "TopHeight";

            public const string TopCenterHeight = "TopCenterHeight";

            public const string BottomCenterHeight = "BottomCenterHeight";

            public const string BottomHeight = "BottomHeight";

            public const string MinHeight = "MinHeight";

            public const string MinWidth = "MinWidth";
            
            protected Common() { }
        }

        /// <summary>
        /// To disclose parameter names.
        ///  Front and Back
        /// </summary>
        public abstract class SpannedElement : BBridgeParameterEnumeration.Element
        {
            /// <summary>
            /// SpannedElement derives from Element, so Station, SkewAngle and Azimuth stay
            /// available alongside these unprefixed front and back variants.
            /// </summary>
            public const string FrontAzimuth = "FrontAzimuth";

            public const string FrontOffsetFromSupportStation = "FrontOffsetFromSupportStation";

            public const string FrontSideOffset = "FrontSideOffset";

            public const string FrontSkewAngle = "FrontSkewAngle";

            public const string FrontStation = "FrontStation";

            public const string FrontEndOffset = "FrontEndOffset";

            public const string BackOffsetFromSupportStation = "BackOffsetFromSupportStation";

            public const string BackSkewAngle = "BackSkewAngle";

            public const string BackAzimuth = "BackAzimuth";

            public const string BackSideOffset = "BackSideOffset";

            public const string BackStation = "BackStation";

            public const string BackEndOffset = "BackEndOffset";
            
            protected SpannedElement() { }
        }

        /// <summary>
        /// Girder inherits SpannedElement, so Girder.FrontStation is "FrontStation" and Girder.Name
        /// is "Name", taken from Element.
        /// </summary>
        public abstract class Girder : BBridgeParameterEnumeration.SpannedElement
        {
            /// <summary>
            /// Height hides Element.Height with the same value, so unlike Deck.Height it stays
            /// "Height".
            /// </summary>
            public const string Height = "Height";

            public const string MiddleHeight = "MiddleHeight";

            public const string TopWidth = "TopWidth";

            public const string CenterWidth = "CenterWidth";

            public const string BottomWidth = "BottomWidth";

            public const string TopHeight = "TopHeight";

            public const string BottomHeight = "BottomHeight";

            public const string GirderEndOffset = "GirderEndOffset";

            public const string TopSlopeHeight = "TopSlopeHeight";

            public const string BottomSlopeHeight = "BottomSlopeHeight";

            /// <summary>
            /// Front and back heights and lengths carry a "Girder" prefix, so Girder.FrontHeight is
            /// "GirderFrontHeight" while Haunch.FrontHeight is "FrontHeight".
            /// </summary>
            public const string FrontHeight = "GirderFrontHeight";

            public const string BackHeight = "GirderBackHeight";
            
            public const string FrontLength = "GirderFrontLength";

            public const string BackLength = "GirderBackLength";

            public const string BackLengthSegment1 = "GirderBackLengthSegment1";

            public const string FrontLengthSegment1 = "GirderFrontLengthSegment1";

            public const string LengthSegment1 = "GirderLengthSegment1";

            public const string LengthSegment2 = "GirderLengthSegment2";

            public const string Height1 = "GirderHeight1";
            
            protected Girder() { }
        }

        /// <summary>
        /// SpannedElementSet
        /// </summary>
        public abstract class GirderSet : BBridgeParameterEnumeration.SpannedElementSet
        {
            /// <summary>
            /// GirderSet derives from SpannedElementSet rather than from Element, so it exposes the
            /// front and back offset and distance names but not Element's Station or Name.
            /// </summary>
            public const string NGirders = "NGirders";

            public const string GirderFrontEndOffset = "GirderFrontEndOffset";

            public const string GirderBackEndOffset = "GirderBackEndOffset";

            public const string FrontSupportCapThickness = "FrontSupportCapThickness";

            public const string FrontBearingOffsetFromCL = "FrontBearingOffsetFromCL";

            public const string BackSupportCapThickness = "BackSupportCapThickness";

            public const string BackBearingOffsetFromCL = "BackBearingOffsetFromCL";
            
            protected GirderSet() { }
        }

        /// <summary>
        /// Haunch stands alone. Width and MinHeight map to "HaunchWidth" and "HaunchMinHeight",
        /// strings that differ from their member names, while Height, FrontHeight and BackHeight
        /// are unprefixed.
        /// </summary>
        public abstract class Haunch
        {
            public const string FrontHeight = "FrontHeight";

            public const string BackHeight = "BackHeight";

            public const string Height = "Height";

            public const string Width = "HaunchWidth";

            public const string MinHeight = "HaunchMinHeight";

            public const string HaunchAngle = "HaunchAngle";

            public const string TopHeight = "TopHeight";

            public const string BottomAngle = "HaunchBottomAngle";

            protected Haunch() { }
        }

        /// <summary>
        /// GirderGroupView stands alone, and none of its strings coincide with those of
        /// SpannedElementSet or GirderSet.
        /// </summary>
        public abstract class GirderGroupView
        {
            /// <summary>
            /// Offset between the leftmost girder on this support and the alignment
            /// </summary>
            public const string LeftmostGirderOffset = "LeftmostGirderOffset";

            public const string RightmostGirderOffset = "RightmostGirderOffset";

            public const string GirderDistanceOnSupport = "GirderDistanceOnSupport";

            public const string PierCapThickness = "PierCapThickness";

            public const string BearingOffsetFromSupportCL = "BearingOffsetFromSupportCL";

            protected GirderGroupView() { }
        }
      
        /// <summary>
        /// SpannedElement to SpannedElement
        /// </summary>
        public abstract class SpannedElementSet
        {
            /// <summary>
            /// Each offset and distance name exists once for the front support and once for the
            /// back; the two sets differ only in the OnFrontSupport or OnBackSupport suffix.
            /// </summary>
            public const string LeftmostElementOffsetOnFrontSupport = "LeftmostElementOffsetOnFrontSupport";

            public const string RightmostElementOffsetOnFrontSupport = "RightmostElementOffsetOnFrontSupport";

            public const string ElementDistanceOnFrontSupport = "ElementDistanceOnFrontSupport";

            public const string LeftmostElementOffsetOnBackSupport = "LeftmostElementOffsetOnBackSupport";

            public const string RightmostElementOffsetOnBackSupport = "RightmostElementOffsetOnBackSupport";

            public const string ElementDistanceOnBackSupport = "ElementDistanceOnBackSupport";

            /// <summary>
            /// ElementDistanceOnBackSupport=ElementDistanceOnFrontSupport
            /// </summary>
            public const string ElementDistanceOnSpan = "ElementDistanceOnSpan";

            
            protected SpannedElementSet() { }
        }

        /// <summary>
        /// ElementSet Which is on a support.
        /// </summary>
        public abstract class OnSupportElementSet
        {
            /// <summary>
            /// OnSupportElementSet stands alone and holds unsuffixed distance and outermost offset
            /// names, with no front or back variants.
            /// </summary>
            public const string ElementDistance = "ElementDistance";

            public const string LeftmostElementOffset = "LeftmostElementOffset";

            public const string RightmostElementOffset = "RightmostElementOffset";

            protected OnSupportElementSet() { }
        }

        /// <summary>
        /// ValidationRule has no constants of its own; it only scopes the nested group of rule
        /// names.
        /// </summary>
        public abstract class ValidationRule
        {
            protected ValidationRule() { }

            public abstract class BBearingSet
            {
                /// <summary>
                /// The member names carry a ValidationRuleName prefix that the strings drop, so
                /// this one hands out "LeftmostBearingOffsetToAlignment".
                /// </summary>
                public const string ValidationRuleNameLeftmostBearingOffsetToAlignment = "LeftmostBearingOffsetToAlignment";

                public const string ValidationRuleNameRightmostBearingOffsetToAlignment = "RightmostBearingOffsetToAlignment";

                public const string ValidationRuleNameLeftmostBearingOffsetToCenter = "LeftmostBearingOffsetToCenter";

                public const string ValidationRuleNameRightmostBearingOffsetToCenter = "RightmostBearingOffsetToCenter";

                protected BBearingSet() { }

            }

        }

    }

}
