/*
 * Supplies the bridge's element collections, the category sketch images for its elements, and the
 * list and property event handlers that keep related elements in step. Each image getter checks an
 * element's categories in a fixed order, returns the first cached sketch that matches, and returns
 * null when nothing matches. The AddingNew handlers build bearing groups, girder sets and girder
 * set views from the _currentSupport, _currentFrontSupport and _currentBackSupport fields, so
 * those fields must be set before an item is added to a list. The ListChanged and PropertyChanged
 * handlers hide bearing offset parameters, copy haunch values from the first deck to every haunch
 * set, and push girder set changes into the deck and the girder set views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Controls;
using REX.Bridges.Common.Infrastructure;
using REX.Bridges.Common.IO;
using REX.Bridges.Common.Resources.Images;
using REX.Bridges.Common.Utilities;
using REX.Development.Logging;

using BDefaultValue = REX.Bridges.Common.BDefaultValue;
using REngineering = REX.Engineering;
using RFoundation = REX.Foundation;
using RStrings = REX.DBridgesBeamsGirder.Resources.Strings;
using REXMathematics = REX.Mathematics;
using RGeometry = REX.Geometry;
using REXMul = REX.MultilinearAlgebra;
using IPoint3D = REX.Geometry.IPoint3D;
using Point3D = REX.Geometry.Point3D;
using Math = REX.Mathematics.Math;
using ACConstants = REX.Bridges.Common.Infrastructure.ACConstants;
using RevitConstants = REX.Integration.Revit.Constants;
using BGirder = REX.Bridges.Common.Bridge.BGirder;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;

namespace REX.DBridgesBeamsGirder.Bridge
{
    public partial class Bridge2 : BBridge, IBridgeWithAbutments, IBridgeWithBarriers, IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders, IBridgeWithHaunches
    {
        /// <summary>
        /// Bearing groups and spanned element sets are accepted at once without calling the base
        /// recursive validation, so no messages are added for them; every other element goes
        /// through the base check.
        /// </summary>
        protected override bool ValidateElementRecursive2(BElement element, BElementMessages messages)
        {
            // The type tests cover subclasses and implementers, so every derived bearing group and
            // every IBSpannedElementSet takes this shortcut.
            if (element is BBearingGroup || element is IBSpannedElementSet)
            {
                return true;
            }
            return base.ValidateElementRecursive2(element, messages);
        }


        #region IBridge Members

        /// <summary>
        /// The start station is read from index 0 and the end station from index 1 of _Abutments,
        /// so both abutments must exist before either property is read.
        /// </summary>
        public override double StartStation
        {
            get
            {
                return _Abutments[0].Station;
            }
        }

        public override double EndStation
        {
            get
            {
                return _Abutments[1].Station;
            }
        }

        public override string BridgeTypeName
        {
            get { return RStrings.Bridge.BridgeTypeName; }
        }

        #endregion //IBridge Members
        #region Barriers Associated Members

        public System.Drawing.Image GetBarrierCategoryImage(BMassBarrier barrier)
        {
            // Sloped is tested before Unsloped, so a barrier carrying both categories gets the
            // sloped sketch and a barrier carrying neither gets null.
            if (barrier.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
            {
                return m_sketchImage_Barrier_Sloped;
            }
            else if (barrier.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
            {
                return m_sketchImage_Barrier_Unsloped;
            }
            return null;
        }

        public BElements<BMassBarrier> Barriers
        {
            get { return _Barriers; }
        }
        #endregion //Barriers Associated Members
        #region Decks Associated Members

        public System.Drawing.Image GetDeckCategoryImage(BMassDeck deck)
        {
            // The deck sketch is picked by haunch type, testing Straight, then AngleOnly, then
            // AngleAndStraight; the first match wins and a deck with none of them gets null.
            if (deck.Categories.Contains(BElementCategory.Haunch.Type.Straight))
            {
                return BElementCategoryImages.CategoryImage_DeckWithHaunches_Straight;
            }
            else if (deck.Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
            {
                return BElementCategoryImages.CategoryImage_DeckWithHaunches_AngleOnly;
            }
            else if (deck.Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
            {
                return BElementCategoryImages.CategoryImage_DeckWithHaunches_StraightAndAngle;
            }
            return null;
        }

        public BElements<BMassDeck> Decks
        {
            get { return _Decks; }
        }

        /// <summary>
        /// Forwards only four haunch-related property names. The value always comes from Decks[0],
        /// whatever the sender was, and is written to every haunch set in the whole element tree
        /// that has a parameter with the same bridge name. For example, a HaunchWidth change to 0.4
        /// on the first deck sets HaunchWidth to 0.4 on each such haunch set.
        /// </summary>
        private void DeckWithHaunches_ParameterChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HaunchAngle" || e.PropertyName == "TopHeight" || e.PropertyName == "HaunchMinHeight" || e.PropertyName == "HaunchWidth")
            {
                IBParameter parameter_DeckWithHaunches = Decks[0].GetParameterByBridgeName(e.PropertyName);
                // If the first deck has no parameter with that name, nothing is copied; haunch
                // sets that lack the parameter are skipped one by one.
                if (parameter_DeckWithHaunches != null)
                {
                    foreach (BHaunchSet haunchSet in BEx.GetAll(this.GetElements()).AsEnumerable<BHaunchSet>())
                    {

                        IBParameter parameter_haunchSet = haunchSet.GetParameterByBridgeName(e.PropertyName);
                        if (parameter_haunchSet != null)
                        {
                            parameter_haunchSet.Value = parameter_DeckWithHaunches.Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the category at e.NewIndex from the first deck's category list. It compares the
        /// category type rather than the category itself, so any category whose type matches the
        /// Straight haunch's type makes every haunch set in the tree update to that category.
        /// </summary>
        private void DeckWithHaunches_CategoriesChanged(object sender, ListChangedEventArgs e)
        {
            BElementCategory elementCategory = Decks[0].Categories[e.NewIndex];
            if (elementCategory.ElementCategoryType.Equals(BElementCategory.Haunch.Type.Straight.ElementCategoryType))
            {
                foreach (BHaunchSet haunchSet in BEx.GetAll(this.GetElements()).AsEnumerable<BHaunchSet>())
                {
                    haunchSet.Update(elementCategory);
                }
            }
        }

        #endregion // Decks Associated Members
        #region Roadway Associated Members

        public System.Drawing.Image GetRoadwayCategoryImage(BMassRoadway roadway)
        {
            // ConstantHeight is tested before VariableHeight; a roadway with neither category gets
            // null.
            if (roadway.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
            {
                return m_sketchImage_Roadway_ConstantHeight;
            }
            else if (roadway.Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
            {
                return m_sketchImage_Roadway_VariableHeight;
            }
            return null;
        }

        public BElements<BMassRoadway> Roadways
        {
            get { return _Roadways; }
        }

        #endregion // Roadway Associated Members
        #region Bearings Associated Members

        public BElements<BBearingGroup> BearingGroups
        {
            get
            {
                return _bearingGroups;
            }
        }

        /// <summary>
        /// Every bearing group gets the same sketch, whatever its categories are.
        /// </summary>
        public System.Drawing.Image GetBearingsCategoryImage(BBearingGroup bearings)
        {
            return m_sketchImage_Bearings;
        }

        /// <summary>
        /// Acts only on ItemAdded; removals, moves and resets leave parameters untouched. The four
        /// named parameters of the new group are hidden one at a time, and any name the group does
        /// not have is skipped.
        /// </summary>
        private void _bearingGroups_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                BBearingGroup bearingGroup = _bearingGroups[e.NewIndex];
                //hides offset parameters
                IBParameter parameterDBridges = bearingGroup.GetParameterByBridgeName("Bearings_LeftmostBearingOffset1");
                if (parameterDBridges != null)
                {
                    parameterDBridges.Visible = false;
                }
                //hides offset parameters
                parameterDBridges = bearingGroup.GetParameterByBridgeName("Bearings_RightmostBearingOffset1");
                if (parameterDBridges != null)
                {
                    parameterDBridges.Visible = false;
                }
                parameterDBridges = bearingGroup.GetParameterByBridgeName("Bearings_NBearings1");
                if (parameterDBridges != null)
                {
                    parameterDBridges.Visible = false;
                }
                parameterDBridges = bearingGroup.GetParameterByBridgeName("OnSupportElement_OffsetFromSupportStation");
                if (parameterDBridges != null)
                {
                    parameterDBridges.Visible = false;
                }
            }
        }

        /// <summary>
        /// The kind of group depends on _currentSupport. An abutment gets a one-bent group; any
        /// other support gets a two-bent group built with 0.2. The caller must set _currentSupport
        /// before adding to the list.
        /// </summary>
        private void _bearingGroups_AddingNew(object sender, AddingNewEventArgs e)
        {
            BBearingGroup bearingGroup = null;

            if (_currentSupport is BAbutment)
            {
                bearingGroup = new BOneBentBearingGroup(this, _currentSupport, default(BElementSetCount));
                // The first-element links are set only outside deserialization, so loading does
                // not rewrite them here.
                if (!_deserializing)
                {
                    // The group on a back-side abutment becomes the first element. Every other
                    // abutment group points at _bearingGroups[0] and copies from it, so the
                    // back-side group has to be at index 0 before any other group is added.
                    if (((_currentSupport as BAbutment) as BElement).Side == BElementSide.Back)
                    {
                        bearingGroup.AsIBElementWithFirst.IsFirst = true;
                    }
                    else
                    {
                        bearingGroup.AsIBElementWithFirst.FirstElement = _bearingGroups[0];
                        bearingGroup.AsIBElementWithFirst.CopyFromFirst = true;
                    }
                }
            }
            else
            {
                bearingGroup = new BTwoBentBearingGroup(this, _currentSupport, 0.2, default(BElementSetCount));
                if (!_deserializing)
                {
                    // Groups on non-abutment supports are always linked to _bearingGroups[0] and
                    // copy from it, so that list must not be empty at that point.
                    bearingGroup.AsIBElementWithFirst.FirstElement = _bearingGroups[0];
                    bearingGroup.AsIBElementWithFirst.CopyFromFirst = true;
                }
            }

            e.NewObject = bearingGroup;
        }

        #endregion Bearings Associated Members
        #region IBridgeWithGirders 3-----------NEW 3

        public BElements<BGirderSet> GirderGroups
        {
            get
            {
                return _beamGroups;
            }
        }

        private void _beamGroups_AddingNew(object sender, AddingNewEventArgs e)
        {
            // A new girder set spans the current front and back supports and starts with the
            // default number of girders.
            BGirderSet girderSetInner = new BGirderSet(_currentFrontSupport, _currentBackSupport, BDefaultValue.Bridge.BGirderSet.DefaultNumberOfGirders);
            e.NewObject = girderSetInner;
        }

        /// <summary>
        /// _inBeamGroups_ListChanged is a re-entrancy guard. If handling the change raises another
        /// list change, the nested call returns at once.
        /// </summary>
        private void _beamGroups_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_inBeamGroups_ListChanged)
            {
                return;
            }
            _inBeamGroups_ListChanged = true;
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                BGirderSet girderGroupInner = _beamGroups[e.NewIndex];
                // The handler delegate is created on first use and stored, so every girder set is
                // subscribed with the same instance. That shared instance is what lets a later -=
                // remove the subscription.
                if (GirderSetPropertyChangedEventHandler == null)
                {
                    GirderSetPropertyChangedEventHandler = new PropertyChangedEventHandler(gset_PropertyChanged);
                }
                girderGroupInner.PropertyChanged += GirderSetPropertyChangedEventHandler;
            }
            _inBeamGroups_ListChanged = false;
        }

        private void gset_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            #region TopWidth
            // Only a TopWidth change on the first girder set counts. Its new value becomes the
            // first deck's HaunchWidth, with the deck cast to BDeckWithHaunches.
            if (sender.Equals(this._beamGroups[0]) && e.PropertyName == "TopWidth")
            {
                double newTopWidth = this._beamGroups[0].GetParameterByBridgeName("TopWidth").Value;
                if (this._Decks[0] != null)
                {
                    (_Decks[0] as BDeckWithHaunches).HaunchWidth = newTopWidth;
                }
            }
            #endregion
            #region FrontSupport

            // For a FrontSupport or BackSupport change, the loop finds the first girder set view
            // whose matching support equals the girder set's new support. It applies that view's
            // parameters, and the break stops at that match.
            BGirderSet _girderSet = sender as BGirderSet;
            #region FrontSupport_girderSetViewsNEW
            if (e.PropertyName == "FrontSupport")
            {
                foreach (BGirderSetViewNEW gsView in _girderSetViewsNEW)
                {
                    if (gsView.FrontSupport.Equals(_girderSet.FrontSupport))
                    {
                        SetParametersFromGirderSetView(gsView);
                        break;
                    }
                }
            }
            #endregion
            #region BackSupport_girderSetViewsNEW
            if (e.PropertyName == "BackSupport")
            {
                foreach (BGirderSetViewNEW gsView in _girderSetViewsNEW)
                {
                    if (gsView.BackSupport.Equals(_girderSet.BackSupport))
                    {
                        SetParametersFromGirderSetView(gsView);
                        break;
                    }
                }
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// Yields the girders lazily from the full element tree, so the tree is walked again each
        /// time the result is enumerated.
        /// </summary>
        protected IEnumerable<BGirder> GetGirders()
        {
            foreach (BElement element in BEx.GetAll(this.GetElements()))
            {
                if (element is BGirder)
                {
                    yield return element as BGirder;
                }
            }
        }

        public Image GetGirdersCategoryImage(BGirder girder)
        {
            // Concrete wins over Steel. Steel girders are then split by the Symmetric category,
            // and a girder with neither material category gets null.
            if (girder.Categories.Contains(BElementCategory.Girder.Type.Concrete))
            {
                return m_sketchImage_Girder_Concrete;
            }
            else if (girder.Categories.Contains(BElementCategory.Girder.Type.Steel))
            {
                if (girder.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                {
                    return m_sketchImage_Girder_SteelSymmetric;
                }
                return m_sketchImage_Girder_SteelNonSymmetric;
            }
            return null;
        }

        #endregion // IBridgeWithGirders 3 -----------NEW 3
        #region GIRDER  VIEWS -----NEW

        /// <summary>
        /// Four sketches cover the support combinations. Any support that is not a BAbutment is
        /// drawn with the pier variant; for example, an abutment at the front and a pier at the
        /// back gives the AbtPier sketch.
        /// </summary>
        public Image GetGirdersCategoryImage(BGirderSetViewNEW girderSetView)
        {
            if (girderSetView.FrontSupport is BAbutment)
            {
                if (girderSetView.BackSupport is BAbutment)
                {
                    return m_sketchImage_GirderSet_OneGS_AbtAbt;
                }
                return m_sketchImage_GirderSet_OneGS_AbtPier;
            }
            else if (girderSetView.BackSupport is BAbutment)
            {
                return m_sketchImage_GirderSet_OneGS_PierAbt;
            }
            return m_sketchImage_GirderSet_OneGS_PierPier;
        }

        /// <summary>
        /// Gets the collection of girder set views.
        /// </summary>
        public BElements<BGirderSetViewNEW> GirderSetViews
        {
            get
            {
                return _girderSetViewsNEW;
            }
        }

        /// <summary>
        /// Gets the collection of girder type views.
        /// </summary>
        public BElements<BGirdersTypeViewNEW> GirderTypeViews
        {
            get
            {
                return _girdersTypeViewsNEW;
            }
        }

        public Image GetGirdersCategoryImage(BGirdersTypeViewNEW girdersTypeView)
        {
            // Constant-height views choose by material, and a constant-height view with neither
            // Concrete nor Steel gets null. Views without ConstantHeight are treated as variable
            // height and split into symmetric and non-symmetric sketches.
            if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
            {
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.Type.Concrete))
                {
                    return m_sketchImage_Girder_Concrete;
                }
                else if (girdersTypeView.Categories.Contains(BElementCategory.Girder.Type.Steel))
                {
                    if (girdersTypeView.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                    {
                        return m_sketchImage_Girder_SteelSymmetric;
                    }
                    return m_sketchImage_Girder_SteelNonSymmetric;
                }
            }
            else if (girdersTypeView.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
            {
                // Height shapes are tested in a fixed order and the first match is returned. For
                // example, a symmetric view carrying VariableHeight_TwoArcs and no earlier shape
                // gets the symmetric two-arc sketch.
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_OneLinearSegment;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoLines;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_ThreeLinearSegments;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_FiveLinearSegments;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoArcs;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoArcBeam;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                {
                    return m_sketchImage_Girder_SteelSymmetric_VariableHeight_OneCurveBeam;
                }
            }
            else //non symmetric scenarios
            {
                // Every view that is not symmetric lands here, including ones with no symmetry
                // category at all; if none of the shapes match, the method falls through to null.
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_OneLinearSegment;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoLines;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_ThreeLinearSegments;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_FiveLinearSegments;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoArcs;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoArcBeam;
                }
                if (girdersTypeView.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                {
                    return m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_OneCurveBeam;
                }
            }
            return null;
        }

        /// <summary>
        /// The new view spans the current front and back supports. The bearing offset from the
        /// centre line is zeroed at each end that sits on an abutment.
        /// </summary>
        private void _girderSetViewsNEW_AddingNew(object sender, AddingNewEventArgs e)
        {
            BGirderSetViewNEW girderSetViewInner = new BGirderSetViewNEW(this, _currentFrontSupport, _currentBackSupport);
            if (_currentFrontSupport is BAbutment)
            {
                girderSetViewInner.FrontBearingOffsetFromCL = 0.0;
            }

            if (_currentBackSupport is BAbutment)
            {
                girderSetViewInner.BackBearingOffsetFromCL = 0.0;
            }

            // Girder positions are calculated before the view is handed to the list, so it arrives
            // with positions already filled in.
            CalculateGirdersPositions(girderSetViewInner);// when a new girderSetView is created, its girders positions will be calculated
            e.NewObject = girderSetViewInner;
        }

        #endregion
    }
}
