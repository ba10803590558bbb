/*
 * Manages the bridge's element collections: it builds new abutments, piers, barriers, roadways and
 * decks when a collection asks for one, wires up event handlers on newly added decks, and keeps
 * girder type and girder set categories consistent when they change. It also writes the
 * collections to serialization data, lists every element in a fixed order, and places piers and
 * abutments at stations along the road alignment. Barrier, roadway and deck creation index
 * `_Abutments[0]` and `_Abutments[1]`, so both abutments must already exist. Abutments can only be
 * added while fewer than two exist. Default vertical offsets are built up as a stack of default
 * heights for bearings, pedestals and supports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.BridgeDatabase.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Utilities;

namespace REX.DBridgesBeamsGirder.Bridge
{
    /// <summary>
    /// Represents bridge with concrete deck; two abutments; arbitrary number of piers; vertical or transversal rebar;
    /// </summary>
    public partial class Bridge2 : BBridge,
                           IBridgeWithAbutments,
                           IBridgeWithBarriers,
                           IBridgeWithPiers,
                           IBridgeWithDecks,
                           IBridgeWithRoadways,
                           IBridgeWithBearings2,
                           IBridgeWithGirders,
                           IBridgeWithHaunches
    {
        #region Methods

        /// <summary>
        /// Reacts to a category change on a girder type view or a girder set view. A girder type
        /// change limits which symmetry and height categories are allowed and passes the result on
        /// to the matching girder set. A girder set change limits side offset positioning and then
        /// recomputes girder positions.
        /// </summary>
        private void BElement_CategoriesChanged(object sender, ListChangedEventArgs e)
        {
            if (sender is BGirdersTypeViewNEW)
            {
                try
                {
                    BGirdersTypeViewNEW girderType = sender as BGirdersTypeViewNEW;
                    // `e.NewIndex` identifies the category entry that changed, so only that one
                    // decides whether the concrete/steel rules below run.
                    BElementCategory cat = girderType.Categories[e.NewIndex];

                    // Only a change of the girder material kind (concrete or steel) triggers the
                    // rules below; other category kinds skip straight to the beam set update.
                    if (cat.ElementCategoryType.Equals(BElementCategory.Girder.Type.Concrete.ElementCategoryType))
                    {
                        // Concrete girders: symmetric and every variable-height category are
                        // marked invalid, and any current selection of them is then replaced by an
                        // allowed value.
                        if (cat == BElementCategory.Girder.Type.Concrete)
                        {
                            girderType.UpdateInvalidCategories(BElementCategory.Girder.SymmetryType.Symmetric, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_TwoLines, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_TwoArcs, true);

                            girderType.UpdateInvalidCategories(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam, true);

                            girderType.UpdateInvalidCategories(
                                BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam, true);

                            // Marking a category invalid does not clear a value that is already
                            // selected, so a selected variable-height category is replaced with
                            // ConstantHeight here.
                            if (girderType.Categories.Contains(
                                BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment) ||
                                girderType.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines) ||
                                girderType.Categories.Contains(
                                    BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments) ||
                                girderType.Categories.Contains(
                                    BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
                                girderType.Categories.Contains(
                                    BElementCategory.Girder.HeightType.VariableHeight_TwoArcs) ||
                                girderType.Categories.Contains(
                                    BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                                girderType.Categories.Contains(
                                    BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                            {
                                girderType.Update(BElementCategory.Girder.HeightType.ConstantHeight);
                            }

                            if (girderType.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                            {
                                girderType.Update(BElementCategory.Girder.SymmetryType.NonSymmetric);
                            }
                        }
                        else if (cat == BElementCategory.Girder.Type.Steel)
                        {
                            // Steel girders lift the concrete restrictions but leave the current
                            // symmetry and height selections unchanged.
                            girderType.RemoveInvalidCategory(BElementCategory.Girder.SymmetryType.Symmetric);
                            girderType.RemoveInvalidCategory(
                                BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment);

                            girderType.RemoveInvalidCategory(BElementCategory.Girder.HeightType.VariableHeight_TwoLines);
                            girderType.RemoveInvalidCategory(
                                BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments);

                            girderType.RemoveInvalidCategory(
                                BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments);

                            girderType.RemoveInvalidCategory(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs);
                            girderType.RemoveInvalidCategory(
                                BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam);

                            girderType.RemoveInvalidCategory(
                                BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam);
                        }
                    }

                    // Update Beam Set
                    var beamSet = FindGirderSetFor(girderType.FrontSupport, girderType.BackSupport);

                    // Copies the girder type, symmetry and height-type categories onto the girder
                    // set found for the same front and back supports. Height types are matched by
                    // the category type of VariableHeight_TwoArcs, so any height variant
                    // qualifies. If a matching category is present, FindGirderSetFor must return a
                    // set, or calling Update fails with a NullReferenceException.
                    foreach (var category in girderType.Categories)
                    {
                        if (category.ElementCategoryType.Equals(BElementCategory.Girder.Type.Steel
                                                                    .ElementCategoryType) ||
                            category.ElementCategoryType.Equals(BElementCategory.Girder.SymmetryType.Symmetric
                                                                    .ElementCategoryType) ||
                            category.ElementCategoryType.Equals(
                                BElementCategory.Girder.HeightType.VariableHeight_TwoArcs.ElementCategoryType))
                        {
                            beamSet.Update(category);
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }

            if (sender is BGirderSetViewNEW)
            {
                var girderSet = sender as BGirderSetViewNEW;

                // Equal side offsets cannot be combined with spacing calculated from side offsets.
                // A selected SideOffsetsEqual is switched to SideOffsetsManual. Any other spacing
                // choice makes SideOffsetsEqual valid again.
                if (girderSet.Categories.Contains(BElementCategory.GirderSet.GirdersSpacing.CalculatedBySideOffsets))
                {
                    girderSet.UpdateInvalidCategories(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual, true);

                    if (girderSet.Categories.Contains(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual))
                    {
                        girderSet.Update(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsManual);
                    }
                }
                else
                {
                    girderSet.RemoveInvalidCategory(BElementCategory.GirderSet.GirdersPositioning.SideOffsetsEqual);
                }

                // Girder positions are recalculated after every girder set category change,
                // whichever category changed.
                CalculateGirdersPositions(girderSet);
            }
        }

        /// <summary>
        /// Serialize definition of bridge
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public override void SerializeTemplate(SerializationInfo info, StreamingContext context)
        {
            // A template holds only the abutments and piers. DeserializeTemplate reads the same
            // two property names, so the two methods must stay in step.
            BEx.Serialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Serialize(info, context, PiersPropertyName, _Piers);
        }

        /// <summary>
        /// Deserialize definition of bridge
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public override void DeserializeTemplate(SerializationInfo info, StreamingContext context)
        {
            BEx.Deserialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Deserialize(info, context, PiersPropertyName, _Piers);
        }

        /// <summary>
        /// Serialize element
        /// </summary>
        /// <param name="info">serialization info</param>
        /// <param name="context">serialization context</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first. Then each collection is stored under its own
            // property-name key, including both view collections.
            base.GetObjectData(info, context);

            BEx.Serialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Serialize(info, context, BarriersPropertyName, _Barriers);
            BEx.Serialize(info, context, DecksPropertyName, _Decks);
            BEx.Serialize(info, context, PiersPropertyName, _Piers);
            BEx.Serialize(info, context, RoadwaysPropertyName, _Roadways);
            BEx.Serialize(info, context, GirderSetsPropertyName, _beamGroups);
            BEx.Serialize(info, context, HaunchSetsPropertyName, _haunchSets);
            BEx.Serialize(info, context, BearingGroupsPropertyName, _bearingGroups);
            BEx.Serialize(info, context, GirderTypeViewsPropertyName, _girdersTypeViewsNEW);
            BEx.Serialize(info, context, GirderSetViewsPropertyName, _girderSetViewsNEW);
        }

        /// <summary>
        /// Get all elements
        /// </summary>
        /// <returns>all elements</returns>
        public override IEnumerable<BElement> GetElements()
        {
            // Yields lazily in a fixed order: abutments, barriers, decks, piers, roadways, bearing
            // groups, girder groups, girder set views, girder type views, haunch sets. Bearing
            // groups and girder groups are read through properties rather than fields.
            foreach (BElement element in _Abutments)
                yield return element;

            foreach (BElement element in _Barriers)
                yield return element;

            foreach (BElement element in _Decks)
                yield return element;

            foreach (BElement element in _Piers)
                yield return element;

            foreach (BElement element in _Roadways)
                yield return element;

            // The explicit loop type casts each bearing group to BOneBentBearingGroup, so an item
            // of another type throws InvalidCastException during enumeration.
            foreach (BOneBentBearingGroup element in BearingGroups)
                yield return element;

            foreach (BElement element in GirderGroups)
                yield return element;

            foreach (BElement element in _girderSetViewsNEW)
                yield return element;

            foreach (BElement element in _girdersTypeViewsNEW)
                yield return element;

            foreach (BElement element in _haunchSets)
                yield return element;
        }

        /// <summary>
        /// Put the piers between two abutments with equal interval
        /// </summary>
        public void ArrangePiers()
        {
            // The back abutment gives the start station and the front abutment the end station; a
            // missing abutment counts as station 0.0.
            BAbutment beginAbutment = GetElementOrDefault<BAbutment>(side: BElementSide.Back);
            BAbutment endAbutment = GetElementOrDefault<BAbutment>(side: BElementSide.Front);

            double startSt = beginAbutment != null ? beginAbutment.Station : 0.0;

            // N piers split the span into N+1 equal parts, and piers are assigned in list order.
            // Example: start 10, end 70, two piers gives a distance of 20, so the piers sit at 30
            // and 50. With no piers the loop does nothing.
            double distance = ((endAbutment != null ? endAbutment.Station : 0.0) - startSt) / (_Piers.Count + 1);

            for (int i = 0; i < _Piers.Count; ++i)
            {
                double currSt = startSt + (i + 1) * distance;
                // Stations are rounded to one decimal place, so the spacing can differ slightly
                // from the computed distance.
                _Piers[i].Station = Math.Round(currSt, 1);
            }
        }

        private void _Barriers_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The first barrier goes on the left side and every later one on the right.
            BMassBarrier element = new BMassBarrier(this);

            if (_Barriers.Count > 0)
            {
                element.Side = BElementSide.Right;
            }

            if (_Barriers.Count == 0)
            {
                element.Side = BElementSide.Left;
            }

            // Needs both abutments to exist; the barrier spans from `_Abutments[0]` as front
            // support to `_Abutments[1]` as back support.
            element.FrontSupport = _Abutments[0];
            element.BackSupport = _Abutments[1];
            e.NewObject = element;
        }

        private void _Roadways_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Uses the same front/back abutment assignment as barriers, so both abutments must
            // exist first.
            BMassRoadway element = new BMassRoadway(this);
            element.FrontSupport = _Abutments[0];
            element.BackSupport = _Abutments[1];
            e.NewObject = element;
        }

        private void _Decks_AddingNew(object sender, AddingNewEventArgs e)
        {
            BDeckWithHaunches element = new BDeckWithHaunches(this);
            // The new object is handed back before its supports are set, but it is the same
            // instance, so the later assignments still apply.
            e.NewObject = element;
            element.FrontSupport = _Abutments[0];
            element.BackSupport = _Abutments[1];
            // End offsets are adjusted against each abutment only after both supports are
            // assigned.
            AdjustElementEndOffsets(element, _Abutments[0]);
            AdjustElementEndOffsets(element, _Abutments[1]);
        }

        private void _Decks_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions are handled; the newly added deck is read at `e.NewIndex`.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                BMassDeck newDeckElement = _Decks[e.NewIndex];
                PresetInvalidCategoriesForDeck(newDeckElement);
                // The deck shares the general category handler and also gets deck-specific
                // category and property handlers.
                newDeckElement.CategoriesChanged += BElement_CategoriesChanged;
                newDeckElement.CategoriesChanged += DeckWithHaunches_CategoriesChanged;
                newDeckElement.PropertyChanged += DeckWithHaunches_ParameterChanged;

                // Adding a deck changes what every abutment's back wall meets, so all back wall
                // slopes are recalculated.
                foreach (BAbutment abutment in _Abutments)
                {
                    abutment.AdjustBackWallSlopes();
                }
            }
        }

        private void _Piers_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The new pier is placed at the midpoint station worked out from the existing piers
            // and the road ends.
            BPier element = CreatePier(GetInitialStationForNewPier());
            e.NewObject = element;
        }

        private void _Abutments_AddingNew(object sender, AddingNewEventArgs e)
        {
            // A third abutment is refused: the request is passed to BException.Throw with an
            // ArgumentException.
            if (_Abutments.Count == 2)
            {
                BException.Throw(new ArgumentException());
            }

            double abStation = 0.0, abSkew = 0.0;
            BElementSide sideOfbridge;

            // The first abutment is the back one, placed 0.1 after the road start and moved
            // further in by the skew offset. The second is the front one, placed 0.1 before the
            // road end and moved back by the same kind of offset. Both stations are rounded to one
            // decimal.
            if (_Abutments.Count == 0)
            {
                abStation = RoadWrapper.GetRoadStartStation() + 0.1;

                double offset = CalculateAbutmentOffset(abStation);

                abStation = Math.Round(abStation + offset, 1);

                sideOfbridge = BElementSide.Back;
            }
            else
            {
                abStation = RoadWrapper.GetRoadEndStation() - 0.1;

                double offset = CalculateAbutmentOffset(abStation);

                abStation = Math.Round(abStation - offset, 1);

                sideOfbridge = BElementSide.Front;
            }

            BAbutment element = new BAbutment(this, abStation, sideOfbridge, false);
            // Skew is forced to zero while the location is computed, then set to abSkew, which is
            // 0.0 on every path here.
            element.SkewAngle = 0.0;
            element.Location = CalculateSpaceLocationPositionedOnStationElement(element);
            element.SkewAngle = abSkew;
            e.NewObject = element;
        }

        #region Abutment

        /// <summary>
        /// Calculates Abutment space location
        /// </summary>
        /// <param name="bEl">element</param>
        /// <returns>position of abutment point planning</returns>
        protected virtual BXyz CalculateSpaceLocationPositionedOnStationElement(BSupport bEl)
        {
            // The station is converted to LandXML units first, because the alignment lookup takes
            // stations in those units.
            double stationInXmlUnits = bEl.StationInLandXMLUnits;

            return RoadWrapper.GetAlignmentPointAtStation(stationInXmlUnits);
        }

        #endregion Abutment

        #region Pier

        protected BPier CreatePier(double station)
        {
            BPier element = new BPier(this, station, false);

            // Skew is set to zero before the location lookup, as for abutments.
            element.SkewAngle = 0.0;
            element.Location = CalculateSpaceLocationPositionedOnStationElement(element);

            return element;
        }

        private double GetInitialStationForNewPier()
        {
            // Candidate range for a new pier: from the last pier in the list, or from 0.1 past the
            // road start when there is none, up to 0.1 before the road end.
            double startSt = RoadWrapper.GetRoadStartStation() + 0.1;

            double beginSt = _Piers.Count > 0
                                 ? _Piers[_Piers.Count - 1].Station
                                 : startSt;

            // Supposed that the previous pier is the last one
            double endSt = RoadWrapper.GetRoadEndStation() - 0.1;

            // Return middle station
            return Math.Round((beginSt + endSt) / 2.0, 1);
        }

        #endregion Pier

        /// <summary>
        /// Returns default, initial offset for new abutment placed on the defined station
        /// IN: STATION XML
        /// </summary>
        /// <param name="initialStation"></param>
        /// <returns></returns>
        protected virtual double CalculateAbutmentOffset(double initialStation)
        {
            // Takes the cross section at the angle for zero skew and scales its left width by Atan
            // of the maximum skew constant and by 1.2. Example: DistanceLeft 6 with an Atan result
            // of 0.5 gives an offset of 3.6.
            double rad = BSupport.GetCrossSectionAngleRad(0.0);
            var cs = RoadWrapper.GetCrossSection(initialStation, rad);

            return cs.DistanceLeft * Math.Atan(BDefaultValue.Bridge.BSupport.SKEWANGLE_MAXVALUE) * 1.2;
        }

        /// <summary>
        /// Get default top side offset for the specified element
        /// </summary>
        /// <param name="element">element</param>
        /// <param name="station">station</param>
        /// <returns>The default top side offset</returns>
        public override double GetDefaultTopOffset(BElement element, double station)
        {
            // The base offset stacks a fixed 0.77, the minimum haunch height and the default
            // girder height. Each element type below adds further default heights on top of it.
            double defaultVerticalOffset = 0.77 +
                BDefaultValue.Bridge.BHaunch.DefaultHaunchMinHeight +
                BDefaultValue.Bridge.BGirder.DefaultHeight;

            // The first matching type wins, so checking bearings before pedestals before supports
            // decides which stack a type falls into.
            if (element is BBearing)
            {
                return defaultVerticalOffset;
            }

            if (element is BBearingPedestal)
            {
                return defaultVerticalOffset + BDefaultValue.Bridge.BBearing.DefaultBearingHeight;
            }

            if (element is BSupport)
            {
                // Supports sit lowest, so their offset also includes the bearing height and the
                // minimum pedestal height.
                return (defaultVerticalOffset + BDefaultValue.Bridge.BBearing.DefaultBearingHeight) +
                       BDefaultValue.Bridge.BBearingSet.DefaultBearingPedestalMinHeight;
            }

            // Other element types fall back to the base class default.
            return base.GetDefaultTopOffset(element, station);
        }

        public virtual double GetBearingVerticalOffsetFromPGL(double station)
        {
            // Adds the deck and roadway heights found at the station; a missing element adds
            // nothing, and 0.0 results when neither exists.
            BMassDeck deckElem = GetElementOrDefault<BMassDeck>(station: station);
            BMassRoadway roadwayElem = GetElementOrDefault<BMassRoadway>(station: station);

            double offsetZ = 0.0;

            if (deckElem != null) {
                offsetZ += deckElem.GetHeight(station);
            }

            if (roadwayElem != null) {
                offsetZ += roadwayElem.GetHeight(station);
            }

            return offsetZ;
        }

        #endregion Methods
    }
}
