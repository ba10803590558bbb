/*
 * Builds and holds the element model of a girder bridge. It keeps collections of abutments, piers,
 * decks, roadways, barriers, bearing groups, girder sets, haunch sets and girder set and type
 * views. A bridge is created in one of three ways: a full default layout, a bare set of one or two
 * elements of each kind, or deserialization. In every case InitializeCollections runs first, so
 * the collection event handlers are attached before any element arrives. The public methods choose
 * a sketch image for an element, limit support slope categories to NoSlope, and preset invalid
 * categories for piers, abutments and concrete girder type views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.BridgeLoad;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.DB.BrpPier;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.GeometricalModel;
using REX.Bridges.Common.ModelChecking;
using REX.Bridges.Common.Resources.Images;
using REX.Bridges.Common.Utilities;
using REX.DBridgesBeamsGirder.Bridge.Bearing;
using REX.DBridgesBeamsGirder.Bridge.Girder;
using REX.DBridgesBeamsGirder.Bridge.Girder.Section;
using REX.DBridgesBeamsGirder.DB.WELDADEXGirder;
using REX.DBridgesBeamsGirder.Resources.Properties;
using DTS = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Slope.Sub;
using DTST = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Slope.Top;
using GT = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.Type;
using SK = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.SymmetryType;
using HT = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType;
using VT = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.VoidType;

namespace REX.DBridgesBeamsGirder.Bridge
{
    /// <summary>
    /// Description of Bridge.
    /// </summary>
    [Serializable()]
    public partial class Bridge2 : BBridge
                           , IBridgeWithAbutments
                           , IBridgeWithBarriers
                           , IBridgeWithPiers
                           , IBridgeWithDecks
                           , IBridgeWithRoadways
                           , IBridgeWithBearings2
                           , IBridgeWithGirders
                           , IBridgeWithHaunches
    {
        #region Constants

        //Attributes
        private const double DefaultSkewAngle = 0;

        #endregion

        #region Fields and Properties

        #region Elements
        /// <summary>
        /// After either non-deserializing constructor, index 0 is the front support and index 1 is
        /// the back support, and both are also stored in _currentFrontSupport and
        /// _currentBackSupport.
        /// </summary>
        private BElements<BAbutment> _Abutments = null;

        /// <summary>
        /// In the default layout the number of piers comes from the station range divided by
        /// MinSpanLenght; the bare layout always adds exactly one pier.
        /// </summary>
        private BElements<BPier> _Piers = null;

        private BElements<BMassDeck> _Decks = null;

        private BElements<BMassRoadway> _Roadways = null;

        private BElements<BMassBarrier> _Barriers = null;
        #endregion

        #region De-/serialization variables

        //Member variables
        private bool _deserializing = false;

        private Dictionary<REX.Bridges.Common.Bridge.ElementCategory.IBElementCategoryType, List<bool>> _GTV_shouldCopyFromFirst = null;

        //Attributes
        protected const string GirderSetViewsPropertyName = "GirderSetViews";
        /// <summary>
        /// Key under which _beamGroups is read in the deserialization constructor.
        /// </summary>
        protected const string GirderSetsPropertyName = "GirderSets";
        /// <summary>
        /// Key under which _haunchSets is read in the deserialization constructor.
        /// </summary>
        protected const string HaunchSetsPropertyName = "HaunchSets";
        /// <summary>
        /// Key under which _bearingGroups is read in the deserialization constructor.
        /// </summary>
        protected const string BearingGroupsPropertyName = "BearingGroups";
        protected const string GirderGroupViewsPropertyName = "GirderGroupViews";
        /// <summary>
        /// Key under which _girdersTypeViewsNEW is read in the deserialization constructor.
        /// </summary>
        protected const string GirderTypeViewsPropertyName = "GirderTypeViews";
        #endregion
        #region Bridge Loads
        /// <summary>
        /// Neither non-deserializing constructor adds a bearing group, so groups exist only after
        /// deserialization or later additions; GetElementCategoriesImage looks them up for
        /// BBearing2 elements.
        /// </summary>
        private BElements<BBearingGroup> _bearingGroups = null;
        #endregion

        #region Backup variables

        //member variables
        private BSupport _currentSupport = null;

        /// <summary>
        /// Girder sets; both non-deserializing constructors add exactly one.
        /// </summary>
        private BElements<BGirderSet> _beamGroups = null;

        /// <summary>
        /// Set to _Abutments[0] and _Abutments[1] by both non-deserializing constructors; the
        /// deserialization constructor does not assign either field.
        /// </summary>
        private BSupport _currentFrontSupport = null;
        private BSupport _currentBackSupport = null;

        // Redesigned elements:
        private BElements<BGirderSetViewNEW> _girderSetViewsNEW = null;
        /// <summary>
        /// Girder type views; one is added in both non-deserializing constructors, after the girder
        /// set view.
        /// </summary>
        private BElements<BGirdersTypeViewNEW> _girdersTypeViewsNEW = null;

        private bool _inBeamGroups_ListChanged = false;

        #endregion

        #region Event handlers

        private PropertyChangedEventHandler GirderSetPropertyChangedEventHandler;
        private PropertyChangedEventHandler GirderSetViewPropertyChangedEventHandler;
        private ListChangedEventHandler GirderSetViewCategoriesChangedEventHandler;
        private EventHandler<BSupportChangedEventArgs> GirderSetViewFrontSupportChangedEventHandler;
        private EventHandler<BSupportChangedEventArgs> GirderSetViewBackSupportChangedEventHandler;
        private PropertyChangedEventHandler GirderTypeViewPropertyChangedEventHandler;
        private ListChangedEventHandler GirderTypeViewCategoriesChangedEventHandler;
        private EventHandler GirderTypeViewFamilyNameChangedEventHander;
        private EventHandler GirderTypeViewFamilyTypeNameChangedEventHandler;
        private CategoryChangedEventHandler GirderTypeViewBeforeCategoryUpdateEventHandler;
        private CategoryChangedEventHandler GirderTypeViewAfterCategoryUpdateEventHandler;
        private ListChangedEventHandler BGirderTypeViewCategoriesChangedHandler;
        private PropertyChangedEventHandler BGirderTypeViewPropertyChangedHandler;

        #endregion

        #region Haunches

        /// <summary>
        /// Haunch sets; one is added in both non-deserializing constructors, after the girder set.
        /// </summary>
        private BElements<BHaunchSet> _haunchSets = null;

        #endregion

        #endregion

        #region Construction and Serialization
        /// <summary>
        /// Passes true for notifyParameterValueChanged, so this constructor always builds the full
        /// default layout through InitializeElements.
        /// </summary>
        internal Bridge2(Extension extension)
            : this(extension, true)
        {
        }

        /// <summary>
        /// The flag goes to the base constructor and also picks the layout: true builds the full
        /// default bridge, false builds the bare one.
        /// </summary>
        internal Bridge2(Extension @extension, bool notifyParameterValueChanged)
            : base(@extension, notifyParameterValueChanged)
        {
            //member variables
            InitializeCollections();

            #region Initialize List<BElement>

            // Only the true branch sorts abutment stations, derives the pier count, and calls
            // ArrangePiers and CalculateBridge; the false branch skips all four.
            if (notifyParameterValueChanged)
                InitializeElements();
            else
            {
                // These two assignments are replaced by the index-based ones below, which set the
                // same two fields.
                _currentFrontSupport = _Abutments.AddNew();
                _currentBackSupport = _Abutments.AddNew();
                _Decks.AddNew();
                _Roadways.AddNew();
                _Barriers.AddNew();
                // Two barriers, the same count InitializeElements adds.
                _Barriers.AddNew();

                _currentFrontSupport = _Abutments[0];
                _currentBackSupport = _Abutments[1];
                _beamGroups.AddNew();
                _haunchSets.AddNew();
                _girderSetViewsNEW.AddNew();
                _girdersTypeViewsNEW.AddNew();
                // One pier regardless of the station range, unlike the computed count in
                // InitializeElements.
                _Piers.AddNew();
            }
            #endregion
        }

        /// <summary>
        /// Deserialization constructor; it fills the collections from the stream and does not add
        /// default elements.
        /// </summary>
        protected Bridge2(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Raised before the collections are created and filled, and lowered only after the
            // last Deserialize call, so code reading the flag during that time sees that
            // deserialization is in progress.
            _deserializing = true;

            //member variables
            InitializeCollections();

            #region Initialize List<BElement>
            // Each call reads the entry stored under the given name into the collection passed in.
            // Because InitializeCollections ran just before, the collection event handlers are
            // already attached while this happens. Abutments are read before roadways, the same
            // order the other constructors use.
            BEx.Deserialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Deserialize(info, context, BarriersPropertyName, _Barriers);
            BEx.Deserialize(info, context, DecksPropertyName, _Decks);
            BEx.Deserialize(info, context, PiersPropertyName, _Piers);
            BEx.Deserialize(info, context, RoadwaysPropertyName, _Roadways);
            #endregion

            #region Intialize Bridge Loads collections
            // Girder sets are read before haunch sets and bearing groups.
            BEx.Deserialize(info, context, GirderSetsPropertyName, _beamGroups);

            BEx.Deserialize(info, context, HaunchSetsPropertyName, _haunchSets);

            #endregion

            #region Initialization of lateral Support Conditions

            BEx.Deserialize(info, context, BearingGroupsPropertyName, _bearingGroups);

            #endregion

            // Type views are read before set views, the reverse of the order in which
            // InitializeElements adds them.
            BEx.Deserialize(info, context, GirderTypeViewsPropertyName, _girdersTypeViewsNEW);
            BEx.Deserialize(info, context, GirderSetViewsPropertyName, _girderSetViewsNEW);

            // Cleared only after every collection has been read; an exception in a Deserialize
            // call leaves the flag raised.
            _deserializing = false;
        }

        /// <summary>
        /// Replaces every collection with a new, empty one, so it must run before any element is
        /// added. Abutments, decks, roadways and barriers share one constructor flag pattern;
        /// piers, bearing groups, girder sets, haunch sets and both view collections share the
        /// other.
        /// </summary>
        private void InitializeCollections()
        {
            _Abutments = new BElements<BAbutment>(true, true, false, false);
            _Piers = new BElements<BPier>(true, true, true, false);
            _Decks = new BElements<BMassDeck>(true, true, false, false);
            _Roadways = new BElements<BMassRoadway>(true, true, false, false);
            _Barriers = new BElements<BMassBarrier>(true, true, false, false);
            _bearingGroups = new BElements<BBearingGroup>(true, true, true, false);
            _beamGroups = new BElements<BGirderSet>(true, true, true, false);
            _haunchSets = new BElements<BHaunchSet>(true, true, true, false);
            _girderSetViewsNEW = new BElements<BGirderSetViewNEW>(true, true, true, false);
            _girdersTypeViewsNEW = new BElements<BGirdersTypeViewNEW>(true, true, true, false);
            // Runs after all collections exist and before any AddNew or Deserialize call, so the
            // handlers also see the initial elements.
            InitializeCollectionEvents();
        }


        /// <summary>
        /// Initialize event listeners for collections
        /// </summary>
        private void InitializeCollectionEvents()
        {
            _Abutments.AddingNew += new AddingNewEventHandler(_Abutments_AddingNew);
            // Abutments and piers use AfterListChanged, while decks, roadways, bearing groups,
            // girder sets and girder views use ListChanged.
            _Abutments.AfterListChanged += new ListChangedEventHandler(_Abutments_ListChanged);

            _Piers.AddingNew += new AddingNewEventHandler(_Piers_AddingNew);
            _Piers.AfterListChanged += new ListChangedEventHandler(_Piers_ListChanged);

            _Decks.AddingNew += new AddingNewEventHandler(_Decks_AddingNew);
            _Decks.ListChanged += new ListChangedEventHandler(_Decks_ListChanged);

            _Roadways.AddingNew += new AddingNewEventHandler(_Roadways_AddingNew);
            _Roadways.ListChanged += new System.ComponentModel.ListChangedEventHandler(_Roadways_ListChanged);

            // Barriers get only an AddingNew handler; no list-change handler is attached here.
            _Barriers.AddingNew += new AddingNewEventHandler(_Barriers_AddingNew);

            _bearingGroups.ListChanged += _bearingGroups_ListChanged;
            _bearingGroups.AddingNew += _bearingGroups_AddingNew;

            _beamGroups.ListChanged += new ListChangedEventHandler(_beamGroups_ListChanged);
            _beamGroups.AddingNew += new AddingNewEventHandler(_beamGroups_AddingNew);

            // Haunch sets, like barriers, get only an AddingNew handler.
            _haunchSets.AddingNew += new AddingNewEventHandler(_haunchSets_AddingNew);

            _girderSetViewsNEW.AddingNew += _girderSetViewsNEW_AddingNew;

            _girderSetViewsNEW.ListChanged += _girderSetViewsNEW_ListChanged;

            _girdersTypeViewsNEW.AddingNew += _girdersTypeViewsNEW_AddingNew;
            _girdersTypeViewsNEW.ListChanged += _girdersTypeViewsNEW_ListChanged;
        }

        /// <summary>
        /// Acts only on ItemAdded; every other change type is ignored. Each addition readjusts the
        /// heights of every abutment and then presets invalid categories for the new roadway. Both
        /// non-deserializing constructors add abutments before roadways, so both abutments are
        /// present when this runs.
        /// </summary>
        private void _Roadways_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                foreach (BAbutment abutment in _Abutments)
                {
                    abutment.AdjustHeights();
                }

                // e.NewIndex is the position of the roadway that was just added.
                PresetInvalidCategoriesForRoadway(Roadways[e.NewIndex]);
            }
        }

        /// <summary>
        /// Builds the full default layout. Elements are added in a fixed order: abutments, deck,
        /// roadway, barriers, girder set, haunch set, views, then piers. ArrangePiers and
        /// CalculateBridge run only after everything exists.
        /// </summary>
        private void InitializeElements()
        {

            #region Abutments

            // Two abutments are added; after the swap below, index 0 always holds the lower
            // station.
            _Abutments.AddNew();
            _Abutments.AddNew();

            // Sort the front and back abutments
            if (_Abutments[0].Station > _Abutments[1].Station)
            {
                // Only the station values are swapped; the objects stay at their indices. For
                // example, stations 120 and 20 become 20 at index 0 and 120 at index 1.
                double tempStation = _Abutments[0].Station;
                _Abutments[0].Station = _Abutments[1].Station;
                _Abutments[1].Station = tempStation;
            }

            #endregion

            #region Decks
            _Decks.AddNew();
            #endregion

            #region Roadway
            _Roadways.AddNew();
            #endregion

            #region Barrier
            _Barriers.AddNew();
            _Barriers.AddNew();
            #endregion

            // Set after the station swap, so the front support is the abutment with the lower
            // station.
            _currentFrontSupport = _Abutments[0];
            _currentBackSupport = _Abutments[1];

            #region Girders

            _beamGroups.AddNew();

            #endregion

            #region HaunchSets

            _haunchSets.AddNew();
            #endregion

            // redesigned elements:

            _girderSetViewsNEW.AddNew();

            _girdersTypeViewsNEW.AddNew();

            #region Piers

            // The cast applies to the absolute difference before the division, and the division is
            // integer division, so the result is truncated. For example, stations 0 and 95.5 with
            // MinSpanLenght 30 give 95 / 30 = 3 piers. A MinSpanLenght below 1 truncates to 0 and
            // the division throws DivideByZeroException.
            int numberOfPiers = (int)Math.Abs(StartStation - EndStation) / (int)MinSpanLenght;

            for (int i = 0; i < numberOfPiers; i++)
            {
                _Piers.AddNew();
            }

            #endregion

            // Called only after every pier has been added; the bare layout never calls it.
            ArrangePiers();

            // Runs last, once every default element exists.
            CalculateBridge();
        }
        #endregion

        #region Names of properties

        //Attributes
        private string AbutmentsPropertyName = "Abutments";
        /// <summary>
        /// These keys, like AbutmentsPropertyName, are instance field initializers, which C# runs
        /// before the base constructor, so they are already set when the deserialization
        /// constructor uses them.
        /// </summary>
        private string PiersPropertyName = "Piers";
        private string DecksPropertyName = "Decks";
        private string RoadwaysPropertyName = "Roadways";
        private string BarriersPropertyName = "Barriers";

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the image that correspond to given element
        /// </summary>
        /// <param name="element">Element</param>
        /// <returns>Returns image</returns>
        public override Image GetElementCategoriesImage(BElement element)
        {
            // The type tests are separate ifs rather than an else-if chain. If an element matched
            // more than one test, the last match would decide the image. When no test matches, the
            // method returns null.
            Image image = null;

            #region Abutment

            if (element is BAbutment)
                image = GetAbutmentCategoryImage(element as BAbutment);

            #endregion

            #region Pier

            if (element is BPier)
                image = GetPierCategoryImage(element as BPier);

            #endregion

            #region Deck

            if (element is BMassDeck)
                image = GetDeckCategoryImage(element as BMassDeck);

            #endregion

            #region Roadway

            if (element is BMassRoadway)
                image = GetRoadwayCategoryImage(element as BMassRoadway);
            #endregion

            #region Barrier

            if (element is BMassBarrier)
                image = GetBarrierCategoryImage(element as BMassBarrier);

            #endregion

            #region Bridge Loads

            #region Bearing Within a bearing group



            if (element is BBearingGroup)
            {
                BBearingGroup bearingGroup = element as BBearingGroup;
                image = GetBearingsCategoryImage(bearingGroup);
            }

            #endregion
            #region Bearing On a support element in analysis model

            if (element is BBearing2)
            {
                BBearing2 bearingInAnalysisModel = element as BBearing2;
                // A bearing has no image of its own here; it gets the image of the bearing group
                // found for its support, passed on as returned.
                BBearingGroup actualBearingGroup = FindBearingGroupFor(bearingInAnalysisModel.Support);
                image = GetBearingsCategoryImage(actualBearingGroup);
            }


            #endregion

            #endregion

            #region Girders

            // Three overloads of GetGirdersCategoryImage are chosen by static type: single girder,
            // girder set view and girder type view.
            if (element is BGirder)
                image = GetGirdersCategoryImage(element as BGirder);

            // new design:

            if (element is BGirderSetViewNEW)
                image = GetGirdersCategoryImage(element as BGirderSetViewNEW);

            if (element is BGirdersTypeViewNEW)
                image = GetGirdersCategoryImage(element as BGirdersTypeViewNEW);

            #endregion

            return image;
        }

        /// <summary>
        /// Returns a list of supported categories from the given element type and category type.
        /// </summary>
        /// <param name="bElementType">Element type for which categories should be returned.</param>
        /// <param name="categoryType">Category type for which categories should be returned.</param>
        /// <returns>Null if category type is not supported by the element type, otherwise list of supported categories of the specified type.</returns>
        public override List<REX.Bridges.Common.Bridge.ElementCategory.BElementCategory> GetSupportedCategoriesForElementType(Type bElementType, REX.Bridges.Common.Bridge.ElementCategory.IBElementCategoryType categoryType)
        {
            // For any BSupport type, abutments included, a request for the Slope.Sub category type
            // returns only NoSlope. Every other combination is answered by the base class.
            List<REX.Bridges.Common.Bridge.ElementCategory.BElementCategory> supportedCategories = new List<REX.Bridges.Common.Bridge.ElementCategory.BElementCategory>();

            if (typeof(BSupport).IsAssignableFrom(bElementType) && categoryType.Equals(DTS.NoSlope.ElementCategoryType))
            {
                supportedCategories.Add(DTS.NoSlope);
                return supportedCategories;
            }

            return base.GetSupportedCategoriesForElementType(bElementType, categoryType);
        }

        protected void PresetInvalidCategoriesForPier(BPier pier)
        {
            // Marks TwoSlopes for the pier, which matches GetSupportedCategoriesForElementType
            // offering only NoSlope for supports.
            pier.PresetInvalidCategories(false, new[] { REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Slope.Sub.TwoSlopes });
        }

        protected void PresetInvalidCategoriesForAbutment(BAbutment abutment)
        {
            // Same TwoSlopes preset as for piers, with the same false flag.
            abutment.PresetInvalidCategories(false, new[] { REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Slope.Sub.TwoSlopes });
        }

        protected void PresetInvalidCategoriesForGirderTypeView(BGirdersTypeViewNEW bgv)
        {
            // Acts only when the view has the Concrete category; a view without it is left
            // unchanged. For a concrete view, seven variable-height types and the Symmetric
            // symmetry type are marked, and the flag passed is true, unlike the pier and abutment
            // presets.
            if (bgv.Categories.Contains(REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.Type.Concrete))
            {
                //Concrete girders don't support these heights
                bgv.PresetInvalidCategories(true, new REX.Bridges.Common.Bridge.ElementCategory.BElementCategory[] { REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_TwoLines,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_TwoArcs,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam,
                                                          REX.Bridges.Common.Bridge.ElementCategory.BElementCategory.Girder.SymmetryType.Symmetric });
            }
        }
        #endregion

        #region Private Fields
        /// <summary>
        /// Abutment sketches taken from the common resources. Being instance field initializers,
        /// they are assigned each time a bridge is constructed, including by deserialization.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Abutment_UType2Slopes = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Abutment_TwoSlopesWithWings;
        private System.Drawing.Image m_sketchImage_Abutment_UTypeHorizontal = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Abutment_NoSlopeWithWings;
        private System.Drawing.Image m_sketchImage_Abutment_BentHorizontal = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Abutment_NoSlope;
        private System.Drawing.Image m_sketchImage_Abutment_Bent2Slopes = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Abutment_TwoSlopes;

        /// <summary>
        /// Pier sketches come from this assembly's CategorySketchImages, not from the common
        /// BElementCategoryImages.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Pier_2Slopes = Resources.Images.CategorySketchImages.CategorySketchImage_PierTwoSlopes;
        private System.Drawing.Image m_sketchImage_Pier_Horizontal = Resources.Images.CategorySketchImages.CategorySketchImage_PierNoSlope;

        /// <summary>
        /// Three deck sketches: constant height, variable height and flat.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Deck_ConstantHeight = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Deck_ConstantHeight;
        private System.Drawing.Image m_sketchImage_Deck_VariableHeight = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Deck_VariableHeight;
        private System.Drawing.Image m_sketchImage_Deck_Flat = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Deck_Flat;

        /// <summary>
        /// Two roadway sketches: constant height and variable height.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Roadway_ConstantHeight = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Roadway_ConstantHeight;
        private System.Drawing.Image m_sketchImage_Roadway_VariableHeight = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Roadway_VariableHeight;

        /// <summary>
        /// Two barrier sketches: sloped and unsloped.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Barrier_Sloped = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Barrier_Sloped;
        private System.Drawing.Image m_sketchImage_Barrier_Unsloped = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Barrier_Unsloped;

        /// <summary>
        /// One sketch shared by every bearing group and every bearing.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Bearings = Resources.Images.CategorySketchImages.CategorySketchImage_Bearings;

        // Girder sketch images
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_SteelSymmetric;
        /// <summary>
        /// Together with the symmetric steel image above, these are the base girder sketches: steel
        /// symmetric, steel non-symmetric and concrete.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_Concrete = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_Concrete;
        // Steel
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_OneLinearSegment = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_OneLinear_SteelSymmetric;
        /// <summary>
        /// Steel girder sketches come in symmetric and non-symmetric pairs for each variable-height
        /// shape; the TwoLines pair uses the FixedAngle resource images.
        /// </summary>
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_OneLinearSegment = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_OneLinear_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoLines = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_FixedAngle_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoLines = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_FixedAngle_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_ThreeLinearSegments = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_ThreeLinearSegments_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_ThreeLinearSegments = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_ThreeLinearSegments_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_FiveLinearSegments = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_FiveLinearSegments_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_FiveLinearSegments = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_FiveLinearSegments_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoArcs = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_TwoArcSegments_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoArcs = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_TwoArcSegments_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_TwoArcBeam = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_TwoArcBeam_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_TwoArcBeam = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_TwoArcBeam_SteelNonSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelSymmetric_VariableHeight_OneCurveBeam = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_OneCurve_SteelSymmetric;
        private System.Drawing.Image m_sketchImage_Girder_SteelNonSymmetric_VariableHeight_OneCurveBeam = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Girder_OneCurve_SteelNonSymmetric;

        // Girder set sketch images
        private System.Drawing.Image m_sketchImage_GirderSet_OneGS_AbtPier = Resources.Images.CategorySketchImages.CategorySketchImage_AbutmentPierSet;
        /// <summary>
        /// Together with the abutment-to-pier image above, these are the four girder set sketches,
        /// one for each pair of end supports: abutment–pier, pier–pier, pier–abutment and
        /// abutment–abutment.
        /// </summary>
        private System.Drawing.Image m_sketchImage_GirderSet_OneGS_PierPier = Resources.Images.CategorySketchImages.CategorySketchImage_PierPierSet;
        private System.Drawing.Image m_sketchImage_GirderSet_OneGS_PierAbt = Resources.Images.CategorySketchImages.CategorySketchImage_PierAbutmentSet;
        private System.Drawing.Image m_sketchImage_GirderSet_OneGS_AbtAbt = Resources.Images.CategorySketchImages.CategorySketchImage_AbutmentAbutmentSet;

        #endregion
    }
}
