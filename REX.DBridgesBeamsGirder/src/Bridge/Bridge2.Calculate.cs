#region INFO
//
// Partial class of Bridge for CalculateBridge method
//
#endregion


using REX.Bridges.Common.i18n;
using REX.DBridgesBeamsGirder.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Data.Serializers;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Exceptions;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.IronPython;
using REX.Bridges.Common.AutoCAD.Customizations.Converters;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Concrete;
using REX.Bridges.Common.Bridge.Steel;
using REX.Bridges.Common.Bridge.Concrete.ElementSets;
using REX.Bridges.Common.Bridge.Steel.ElementSets;
using REX.Bridges.Common.Bridge.Stone;
using REX.Bridges.Common.Bridge.Stone.ElementSets;
using REX.Bridges.Common.Bridge.Other;
using System;
using REX.Bridges.Common.Utilities.Functions;
using REX.Bridges.Common.Bridge.Names;
using REX.Bridges.Common.Resources.Validation;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Utilities.ProgressIndicators;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
namespace REX.DBridgesBeamsGirder.Bridge
{
    /// <summary>
    /// Class of bridges, integrating overall bridge geometry, 
    /// </summary>
    public partial class Bridge2 : BBridge, IBridgeWithAbutments, IBridgeWithBarriers, IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders, IBridgeWithHaunches
    {
        #region ACTIONS
        /// <summary>
        /// Calculates entire bridge geometry: side offsets of haunch and girder sets, 
        /// bearing and pedestal locations on abutments and piers, and the support levels.
        /// </summary>
        public override void CalculateBridge()
        {
            // Haunch sets get their element side offsets first, so that the later lookups of
            // girders and haunches by cross section and side offset in this method see offsets
            // computed in this call.
            foreach (var haunchSet in BEx.GetAll(GetElements()).AsEnumerable<BHaunchSet>())
            {
                haunchSet.CalculateElementsSideOffsets();
            }

            // Girder sets get their side offsets next, before any bearing is placed, for the same
            // reason as the haunch sets above.
            foreach (var girderSet in BEx.GetAll(GetElements()).AsEnumerable<BGirderSet>())
            {
                girderSet.CalculateElementsSideOffsets();
            }

            // Each abutment is handled on its own. Bearings and pedestals are positioned first,
            // then the support level is taken from the pedestal points, and last the abutment is
            // moved onto that level.
            foreach (var abutment in _Abutments)
            {
                // The group for an abutment is used as a one-bent group: there is a single center
                // bearing set and its pedestal set.
                BOneBentBearingGroup bearingGroup = FindBearingGroupFor(abutment) as BOneBentBearingGroup;
                // Positions are computed here only when the group has no bearing sets of its own.
                // Groups with a nonzero BearingSetCount are left untouched by this method.
                if (bearingGroup.BearingSetCount == 0)
                {   
                    BBearingSet2 centerBearingSet = bearingGroup.CenterBearingSet;
                    BBearingPedestalSet centerBearingPedestalSet = bearingGroup.CenterBearingPedestalSet;

                    // One point is made per computed side offset along the set's cross section.
                    // The bearing loop below pairs the i-th bearing with the i-th point, so the
                    // indexing relies on the set's element order matching the order of these
                    // offsets.
                    List<double> centerBearingSideOffsets = centerBearingSet.CalculateElementSideOffsets();
                    List<BXyz> centerBearingPoints = BPositioningUtils.GetPointsAlongCrossSection(centerBearingSet.CrossSection, centerBearingSideOffsets);

                    int centerBearingCount1 = 0;
                    BDeckWithHaunches centerBearingDeck1 = GetElementOrDefault<BDeckWithHaunches>(centerBearingSet.Station);
                    BMassRoadway centerBearingRoadway1 = GetElementOrDefault<BMassRoadway>(centerBearingSet.Station);
                    // Deck and roadway heights are both needed for the vertical drop. If either is
                    // missing at the station, nothing under this abutment is placed and its
                    // location stays as it was. A validation message is recorded only when the
                    // extension runs in debug mode.
                    if (centerBearingDeck1 == null || centerBearingRoadway1 == null)
                    {
                        if (Extension.ExtensionSettings.Debug)
                        {
                            ElementMessages.Add(
                                element: centerBearingSet.Support,
                                param: null,
                                message:
                                    string.Format(Validation.Validation_DeckMissingAtStation,
                                        BParameter<IBStation>.DisplayFormatValue(Extension,
                                            centerBearingSet.Support.Station)),
                                details: Validation.ValidationError_ContactVendor);
                        }
                    }
                    else
                    {
                        // For every bearing, the girder and haunch found at the bearing's side
                        // offset supply part of the depth between the cross-section point and the
                        // bearing.
                        foreach (var centerBearing1 in centerBearingSet.Elements)
                        {
                            BGirder g1 = GetElementOrDefault<BGirder>(centerBearingSet.CrossSection, centerBearing1.SideOffset);
                            BHaunch h1 = GetElementOrDefault<BHaunch>(centerBearingSet.CrossSection, centerBearing1.SideOffset);

                            double girderHeight1;
                            // For the four listed height types, the girder's single Height is
                            // used. Any other type has separate end heights, and the end facing
                            // this abutment is chosen from the abutment side: FrontHeight for a
                            // front abutment, BackHeight otherwise.
                            if (g1.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) ||
                                g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                                g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam) ||
                                g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                            {
                                girderHeight1 = g1.Height;
                            }
                            else
                            {
                                girderHeight1 = (abutment.Side == BElementSide.Front)
                                    ? g1.FrontHeight
                                    : g1.BackHeight;
                            }

                            // The total drop is deck height plus roadway height at the set
                            // station, plus the haunch height at that station and skew, plus the
                            // girder height. For example, 0.25 + 0.08 + 0.05 + 1.20 gives 1.58.
                            double height1 =
                                ((BMassDeck)centerBearingDeck1).GetHeight(centerBearingSet.Station) +
                                centerBearingRoadway1.GetHeight(centerBearingSet.Station) +
                                h1.GetHeight(centerBearingSet.Station, centerBearingSet.SkewAngle) +
                                girderHeight1;

                            // Only Z changes. A point at Z 100.00 with a drop of 1.58 becomes
                            // 98.42, and the bearing takes that location.
                            centerBearingPoints[centerBearingCount1] = centerBearingPoints[centerBearingCount1] - new BXyz(0.0, 0.0, height1);
                            centerBearing1.Location = centerBearingPoints[centerBearingCount1];

                            centerBearingCount1++;
                        }
                        // The counter is reused to pair each pedestal with the bearing at the same
                        // index. The pedestal set must therefore have no more elements than the
                        // bearing set.
                        centerBearingCount1 = 0;

                        foreach (var pedestal in centerBearingPedestalSet.Elements)
                        {
                            // Each pedestal sits one bearing height below its bearing. With the
                            // bearing at 98.42 and a bearing height of 0.10, the pedestal is at
                            // 98.32.
                            pedestal.Location = centerBearingSet.Elements[centerBearingCount1].Location - new BXyz(0.0, 0.0, centerBearingSet.BearingHeight);
                            // The working points are overwritten with pedestal locations. The
                            // support level below is therefore computed from pedestals, not from
                            // bearings.
                            centerBearingPoints[centerBearingCount1] = pedestal.Location;

                            centerBearingCount1++;
                        }

                        // The points are reduced to one support level, using the pedestal set's
                        // minimum height and the two-slope super and no-slope sub categories. The
                        // pedestal heights below treat the result as a single horizontal level.
                        double supportLevel1 =
                            BPositioningUtils.GetSupportLevel(
                                centerBearingPoints.ToArray(),
                                centerBearingPedestalSet.BearingPedestalMinHeight,
                                BElementCategory.Slope.Super.TwoSlopes,
                                BElementCategory.Slope.Sub.NoSlope);

                        // All four pedestal heights are set to the same value: the pedestal's Z
                        // minus the support level. A pedestal at 98.32 over a level of 97.00 gets
                        // 1.32 on every side.
                        foreach (var pedestal in centerBearingPedestalSet.Elements)
                        {
                            double h = pedestal.Location.Z - supportLevel1;
                            pedestal.H1 = h;
                            pedestal.H2 = h;
                            pedestal.H3 = h;
                            pedestal.H4 = h;
                        }

                        // The abutment takes X and Y from the alignment point at its station, then
                        // has its Z replaced by the support level, so it sits directly under the
                        // pedestals.
                        abutment.Location = RoadWrapper.GetAlignmentPointAtStation(abutment.Station);
                        abutment.Location = new BXyz(abutment.Location.X, abutment.Location.Y, supportLevel1);
                    }
                }
            }

            // Each pier is handled like an abutment, except that its group is used as a two-bent
            // group with separate front and back center bearing sets. Both sides feed one common
            // support level.
            foreach (var pier in _Piers)
            {
                BTwoBentBearingGroup bearingGroup = FindBearingGroupFor(pier) as BTwoBentBearingGroup;
                // As with abutments, only groups without bearing sets of their own are positioned
                // here.
                if (bearingGroup.BearingSetCount == 0)
                {
                    BBearingSet2 frontBearingSet = bearingGroup.FrontCenterBearingSet;
                    BBearingPedestalSet frontBearingPedestalSet = bearingGroup.FrontCenterBearingPedestalSet;
                    BBearingSet2 backBearingSet = bearingGroup.BackCenterBearingSet;
                    BBearingPedestalSet backBearingPedestalSet = bearingGroup.BackCenterBearingPedestalSet;

                    // Front and back points are built independently, each from its own set's side
                    // offsets and cross section. Each list is indexed in step with its own set's
                    // bearings.
                    List<double> frontBearingSideOffsets = frontBearingSet.CalculateElementSideOffsets();
                    List<BXyz> frontBearingPoints = BPositioningUtils.GetPointsAlongCrossSection(frontBearingSet.CrossSection, frontBearingSideOffsets);
                    List<double> backBearingSideOffsets = backBearingSet.CalculateElementSideOffsets();
                    List<BXyz> backBearingPoints = BPositioningUtils.GetPointsAlongCrossSection(backBearingSet.CrossSection, backBearingSideOffsets);

                    BDeckWithHaunches frontBearingDeck = GetElementOrDefault<BDeckWithHaunches>(frontBearingSet.Station);
                    BMassRoadway frontBearingRoadway = GetElementOrDefault<BMassRoadway>(frontBearingSet.Station);
                    // The front deck and roadway are checked first. The back check is nested
                    // inside the else branch, so a gap on either side skips the whole pier,
                    // leaving every bearing, pedestal and the pier location unchanged. Messages
                    // are only recorded in debug mode.
                    if (frontBearingDeck == null || frontBearingRoadway == null)
                    {
                        if (Extension.ExtensionSettings.Debug)
                        {
                            ElementMessages.Add(
                                element: frontBearingSet.Support,
                                param: null,
                                message:
                                    string.Format(Validation.Validation_DeckMissingAtStation,
                                        BParameter<IBStation>.DisplayFormatValue(Extension,
                                            frontBearingSet.Support.Station)),
                                details: Validation.ValidationError_ContactVendor);
                        }
                    }
                    else
                    {
                        BDeckWithHaunches backBearingDeck = GetElementOrDefault<BDeckWithHaunches>(backBearingSet.Station);
                        BMassRoadway backBearingRoadway = GetElementOrDefault<BMassRoadway>(backBearingSet.Station);
                        if (backBearingDeck == null || backBearingRoadway == null)
                        {
                            if (Extension.ExtensionSettings.Debug)
                            {
                                ElementMessages.Add(
                                    element: backBearingSet.Support,
                                    param: null,
                                    message:
                                        string.Format(Validation.Validation_DeckMissingAtStation,
                                            BParameter<IBStation>.DisplayFormatValue(Extension,
                                                backBearingSet.Support.Station)),
                                    details: Validation.ValidationError_ContactVendor);
                            }
                        }
                        else
                        {
                            // One counter is shared by the four loops that follow. It is reset to
                            // zero after each loop, because every loop indexes its own point list
                            // from the start.
                            int bearingCount = 0;

                            // The front bearings are lowered by the same depth sum used for
                            // abutments, measured at the front set's station and skew.
                            foreach (var frontBearing in frontBearingSet.Elements)
                            {
                                BGirder g1 = GetElementOrDefault<BGirder>(frontBearingSet.CrossSection, frontBearing.SideOffset);
                                BHaunch h1 = GetElementOrDefault<BHaunch>(frontBearingSet.CrossSection, frontBearing.SideOffset);

                                double girderHeight1;
                                // For girders with separate end heights, the front bearing set
                                // always uses BackHeight. This does not depend on any side flag,
                                // unlike the abutment case.
                                if (g1.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) ||
                                    g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                                    g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam) ||
                                    g1.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                                {
                                    girderHeight1 = g1.Height;
                                }
                                else
                                {
                                    girderHeight1 = g1.BackHeight;
                                }

                                double height1 =
                                    ((BMassDeck)frontBearingDeck).GetHeight(frontBearingSet.Station) +
                                    frontBearingRoadway.GetHeight(frontBearingSet.Station) +
                                    h1.GetHeight(frontBearingSet.Station, frontBearingSet.SkewAngle) +
                                    girderHeight1;

                                frontBearingPoints[bearingCount] = frontBearingPoints[bearingCount] - new BXyz(0.0, 0.0, height1);
                                frontBearing.Location = frontBearingPoints[bearingCount];

                                bearingCount++;
                            }
                            bearingCount = 0;

                            // The back bearings repeat the front computation with the back set's
                            // deck, roadway, station and skew.
                            foreach (var backBearing in backBearingSet.Elements)
                            {
                                BGirder g2 = GetElementOrDefault<BGirder>(backBearingSet.CrossSection, backBearing.SideOffset);
                                BHaunch h2 = GetElementOrDefault<BHaunch>(backBearingSet.CrossSection, backBearing.SideOffset);

                                double girderHeight2;
                                // For girders with separate end heights, the back bearing set
                                // always uses FrontHeight, the mirror of the choice made for the
                                // front set.
                                if (g2.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) ||
                                g2.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                                g2.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam) ||
                                g2.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                                {
                                    girderHeight2 = g2.Height;
                                }
                                else
                                {                                    
                                    girderHeight2 = g2.FrontHeight;
                                }

                                double height2 =
                                    ((BMassDeck)backBearingDeck).GetHeight(backBearingSet.Station) +
                                    backBearingRoadway.GetHeight(backBearingSet.Station) +
                                    h2.GetHeight(backBearingSet.Station, backBearingSet.SkewAngle) +
                                    girderHeight2;

                                backBearingPoints[bearingCount] = backBearingPoints[bearingCount] - new BXyz(0.0, 0.0, height2);
                                backBearing.Location = backBearingPoints[bearingCount];

                                bearingCount++;
                            }
                            bearingCount = 0;

                            // Front pedestals go one front bearing height below their bearings.
                            // The front points are replaced by these pedestal locations for the
                            // level computation.
                            foreach (var pedestal in frontBearingPedestalSet.Elements)
                            {
                                pedestal.Location = frontBearingSet.Elements[bearingCount].Location - new BXyz(0.0, 0.0, frontBearingSet.BearingHeight);
                                frontBearingPoints[bearingCount] = pedestal.Location;

                                bearingCount++;
                            }
                            bearingCount = 0;

                            // Back pedestals are placed the same way, using the back set's bearing
                            // height.
                            foreach (var pedestal in backBearingPedestalSet.Elements)
                            {
                                pedestal.Location = backBearingSet.Elements[bearingCount].Location - new BXyz(0.0, 0.0, backBearingSet.BearingHeight);
                                backBearingPoints[bearingCount] = pedestal.Location;

                                bearingCount++;
                            }

                            // Front and back pedestal points are merged, so a single level serves
                            // both bents. With three front and three back pedestals, six points go
                            // into the computation.
                            List<BXyz> computationPointsForSupportLevel = new List<BXyz>(frontBearingPoints);
                            computationPointsForSupportLevel.AddRange(backBearingPoints);

                            // Only the front pedestal set's minimum height is passed. The back
                            // set's minimum height takes no part in this level.
                            double supportLevel =
                                BPositioningUtils.GetSupportLevel(
                                    computationPointsForSupportLevel.ToArray(),
                                    frontBearingPedestalSet.BearingPedestalMinHeight,
                                    BElementCategory.Slope.Super.TwoSlopes,
                                    BElementCategory.Slope.Sub.NoSlope);

                            // Every front pedestal gets its Z minus the shared level on all four
                            // sides.
                            foreach (var pedestal in frontBearingPedestalSet.Elements)
                            {
                                double h = pedestal.Location.Z - supportLevel;
                                pedestal.H1 = h;
                                pedestal.H2 = h;
                                pedestal.H3 = h;
                                pedestal.H4 = h;
                            }

                            // The back pedestals are measured to the same shared level. If the
                            // front and back drops differ, their pedestal heights differ by the
                            // same amount.
                            foreach (var pedestal in backBearingPedestalSet.Elements)
                            {
                                double h = pedestal.Location.Z - supportLevel;
                                pedestal.H1 = h;
                                pedestal.H2 = h;
                                pedestal.H3 = h;
                                pedestal.H4 = h;
                            }

                            // As for abutments, the pier is moved to the alignment point at its
                            // station, with Z set to the shared support level.
                            pier.Location = RoadWrapper.GetAlignmentPointAtStation(pier.Station);
                            pier.Location = new BXyz(pier.Location.X, pier.Location.Y, supportLevel);
                        }
                    }
                }
            }
        }
        #endregion

        #region IMAGE LOADER
        /// <summary>
        /// Returns a sketch image chosen from the pier's sub-slope category.
        /// </summary>
        public Image GetPierCategoryImage(BPier pier)
        {
            // The result stays null when the pier has neither sub-slope category.
            Image toReturn = null;

            if (pier.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
            {
                toReturn = m_sketchImage_Pier_Horizontal;
            }

            // This check runs after the no-slope check, so a pier carrying both categories gets
            // the two-slope image.
            if (pier.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                toReturn = m_sketchImage_Pier_2Slopes;
            }

            return toReturn;
        }
        #endregion

        #region EL-SET MANAGEMENT
        /// <summary>
        /// The collection itself is exposed, so changes made through this property act directly on
        /// the bridge's piers.
        /// </summary>
        public BElements<BPier> Piers => _Piers;
        public BPier AddPier() => _Piers.AddNew();
        /// <summary>
        /// The new pier from AddNew is taken out of the collection and inserted again at the
        /// requested index. The insert then controls where the pier ends up.
        /// </summary>
        public void InsertPier(int index) { var pier = _Piers.AddNew(); _Piers.Remove(pier); _Piers.Insert(index, pier); }
        public void RemovePier(int index) => _Piers.RemoveAt(index);
        /// <summary>
        /// Indices are removed in the order given. If each removal shifts later items down, as list
        /// removal does, every index refers to the collection after the earlier removals. For
        /// example, removing [1, 2] from five piers takes out the original items 1 and 3.
        /// </summary>
        public void RemovePiers(List<int> indices) { indices.ForEach(i => _Piers.RemoveAt(i)); }
        public void ClearPiers() => _Piers.Clear();
        #endregion
    }
}
