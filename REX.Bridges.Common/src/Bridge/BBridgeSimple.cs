/*
 * Models a simple bridge made of two abutments, the piers between them, decks, roadways, barriers,
 * and one bearing group per support. Each part lives in an event-raising collection. Its AddingNew
 * handler builds the new element and ties it to the abutments, and its ListChanged handler keeps
 * dependent data in step, above all the bearing-group list, which follows the supports in station
 * order. _currentSupport tells the bearing-group factory which support the next group belongs to.
 * _deserializing turns off first-element linking and group creation while collections are read
 * from a stream. Deck category changes limit which categories piers, abutments and roadways may
 * use. CalculateBridge then places bearings, pedestals and supports vertically from road cross
 * sections.
 */
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Extension;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using System.ComponentModel;
using REX.Bridges.Common.Resources.Images;
using System.Drawing;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Resources.Strings;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// The bearing-group list is kept as one group per support: the front abutment's group at index
    /// 0, pier i's group at index i+1, and the back abutment's group last. Abutments must exist
    /// before decks, roadways and barriers are added, because those factory handlers read
    /// _Abutments[0] and _Abutments[1].
    /// </summary>
    [Serializable]
    public class BBridgeSimple : BBridge, IBridgeWithAbutments, IBridgeWithBarriers,
                                   IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways,
                                   IBridgeWithBearings2
    {
        #region Default Values

        /// <summary>
        /// Skew in effect while a new abutment is first placed, and the angle used for the cross
        /// section in CalculateAbutmentOffset.
        /// </summary>
        private const double DefaultSkewAngle = 0;

        #endregion Default Values

        #region Serialization

        /// <summary>
        /// True only while the deserialization constructor reads collections. The abutment, pier
        /// and bearing-group handlers check it and skip building groups and first-element links,
        /// because those come from the stream.
        /// </summary>
        private bool _deserializing = false;

        /// <summary>
        /// Every constructor path runs InitializeCollections, so these collections are created and
        /// have their handlers attached before any element is added.
        /// </summary>
        protected BElements<BAbutment> _Abutments = null;

        protected BElements<BPier> _Piers = null;

        protected BElements<BMassDeck> _Decks = null;

        protected BElements<BMassRoadway> _Roadways = null;

        protected BElements<BMassBarrier> _Barriers = null;

        /// <summary>
        /// One bearing group per support, in the index layout described on the class. The pier and
        /// abutment list handlers keep it in step with the supports.
        /// </summary>
        protected BElements<BBearingGroup> _BearingGroups = null;

        /// <summary>
        /// Support that the next _BearingGroups.AddNew attaches its group to. It must be assigned
        /// right before each AddNew, because _BearingGroups_AddingNew reads it.
        /// </summary>
        private BSupport _currentSupport = null;

        #endregion Serialization

        #region BSimpleBridge Constructors

        /// <summary>
        /// Chains with notification on, so a new bridge gets fully placed and calculated elements
        /// through InitializeElements.
        /// </summary>
        protected BBridgeSimple(BExtension extension)
          : this(extension, true)
        {
        }

        /// <summary>
        /// Keys under which each collection is stored. Field initializers run before the base
        /// constructor call, so these are already set when the deserialization constructor reads
        /// with them.
        /// </summary>
        protected string AbutmentsPropertyName = "Abutments";
        protected string PiersPropertyName = "Piers";
        protected string DecksPropertyName = "Decks";
        protected string RoadwaysPropertyName = "Roadways";
        protected string BarriersPropertyName = "Barriers";
        protected string BearingsPropertyName = "Bearings";

        /// <summary>
        /// With notification on, elements are fully arranged and calculated. With it off, only a
        /// bare set is added: two abutments, one deck, roadway, barrier and pier, with no pier
        /// arrangement and no CalculateBridge.
        /// </summary>
        protected BBridgeSimple(BExtension extension, bool notifyParameterValueChanged)
          : base(extension, notifyParameterValueChanged)
        {
            // Collections and their handlers must exist first, because the base constructor has
            // already run and the element adds below rely on the handlers.
            InitializeCollections();

            if (notifyParameterValueChanged)
            {
                InitializeElements();
            }
            else
            {
                // Abutments come first so the deck, roadway and barrier factories can attach to
                // them. Each abutment add also creates that abutment's bearing group.
                _Abutments.AddNew();
                _Abutments.AddNew();
                _Decks.AddNew();
                _Roadways.AddNew();
                _Barriers.AddNew();
                _Piers.AddNew();
            }
        }

        /// <summary>
        /// Rebuilds the bridge from a stream. The collections get their handlers first, then each
        /// one is filled from its keyed entry while _deserializing blocks automatic group creation
        /// and linking.
        /// </summary>
        protected BBridgeSimple(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
            InitializeCollections();

            _deserializing = true;
            BEx.Deserialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Deserialize(info, context, BarriersPropertyName, _Barriers);
            BEx.Deserialize(info, context, DecksPropertyName, _Decks);
            BEx.Deserialize(info, context, PiersPropertyName, _Piers);
            BEx.Deserialize(info, context, RoadwaysPropertyName, _Roadways);
            // Bearing groups are stored separately only in Version201302 data. For Version201301
            // data, DoDeserializationCleanup builds them from the bearings kept on each support.
            if (DeserializedVersion == BBridgeVersionInfo.Version201302)
                BEx.Deserialize(info, context, BearingsPropertyName, _BearingGroups);
            _deserializing = false;
        }

        #endregion BSimpleBridge Constructors

        /// <summary>
        /// Converts Version201301 data to Version201302. It creates one BOneBentBearingGroup per
        /// support in the order front abutment, piers, back abutment, which gives the index layout
        /// the pier handlers expect. It then moves each support's old bearing values into its
        /// group.
        /// </summary>
        protected override void DoDeserializationCleanup(BBridgeVersionInfo deserializedVersion, BBridgeVersionInfo destinationVersion)
        {
            base.DoDeserializationCleanup(deserializedVersion, destinationVersion);
            if (deserializedVersion == BBridgeVersionInfo.Version201301 &&
                destinationVersion == BBridgeVersionInfo.Version201302)
            {
                // Older files keep the bearings on the supports: build one bearing group per support.
                _currentSupport = _Abutments[0];
                _BearingGroups.AddNew();
                foreach (BPier pier in _Piers)
                {
                    _currentSupport = pier;
                    _BearingGroups.AddNew();
                }
                _currentSupport = _Abutments[1];
                _BearingGroups.AddNew();

                // The old values are copied before the support runs its own cleanup.
                foreach (BOneBentBearingGroup bg in _BearingGroups)
                {
                    BSupportWithBearings support = bg.Support as BSupportWithBearings;
                    CopyDataFromBBearingsToBearingGroup(bg, support.GetBearings());
                    support.DoDeserializationCleanup(deserializedVersion, destinationVersion);
                }
            }
        }

        /// <summary>
        /// Maps the old per-support bearing values onto a group's first bearing set. Old depth
        /// values become thickness values. The family names are copied only when bg.Revit is set.
        /// </summary>
        protected virtual void CopyDataFromBBearingsToBearingGroup(BOneBentBearingGroup bg, BBearings oldBearings)
        {
            // bearing dimensions
            bg.BearingHeight = oldBearings.BearingHeight;
            bg.BearingThickness = oldBearings.BearingDepth;
            bg.BearingWidth = oldBearings.BearingWidth;

            // bearing layout
            bg.LeftmostBearingOffset1 = oldBearings.LeftmostBearingOffsetParameter;
            bg.RightmostBearingOffset1 = oldBearings.RightmostBearingOffset;
            bg.NBearings1 = oldBearings.NBearings;

            // pedestals
            bg.BearingPedestalMinHeight = oldBearings.BearingPedestalMinHeight;
            bg.BearingPedestalThickness1 = oldBearings.BearingPedestalDepth1;
            bg.BearingPedestalThickness2 = oldBearings.BearingPedestalDepth2;
            bg.BearingPedestalWidth = oldBearings.BearingPedestalWidth;

            if (bg.Revit != null)
            {
                bg.FamilyName = oldBearings.FamilyName;
                bg.FamilyTypeName = oldBearings.FamilyTypeName;
            }
        }

        /// <summary>
        /// Builds the six collections and attaches their factory and change handlers. Abutments and
        /// piers use AfterListChanged, while decks, roadways and bearing groups use ListChanged.
        /// Barriers get a factory only.
        /// </summary>
        protected virtual void InitializeCollections()
        {
            _Abutments = new BElements<BAbutment>(true, true, false, false);
            _Abutments.AddingNew += new AddingNewEventHandler(_Abutments_AddingNew);
            _Abutments.AfterListChanged += new ListChangedEventHandler(_Abutments_ListChanged);

            _Piers = new BElements<BPier>(true, true, true, false);
            _Piers.AddingNew += new AddingNewEventHandler(_Piers_AddingNew);
            _Piers.AfterListChanged += new ListChangedEventHandler(_Piers_ListChanged);

            _Decks = new BElements<BMassDeck>(true, true, false, false);
            _Decks.AddingNew += new AddingNewEventHandler(_Decks_AddingNew);
            _Decks.ListChanged += new ListChangedEventHandler(_Decks_ListChanged);

            _Roadways = new BElements<BMassRoadway>(true, true, false, false);
            _Roadways.AddingNew += new AddingNewEventHandler(_Roadways_AddingNew);
            _Roadways.ListChanged += new ListChangedEventHandler(_Roadways_ListChanged);

            _Barriers = new BElements<BMassBarrier>(true, true, false, false);
            _Barriers.AddingNew += new AddingNewEventHandler(_Barriers_AddingNew);

            _BearingGroups = new BElements<BBearingGroup>(true, true, true, false);
            _BearingGroups.AddingNew += _BearingGroups_AddingNew;
            _BearingGroups.ListChanged += _BearingGroups_ListChanged;
        }


        /// <summary>
        /// When a roadway is added, every abutment readjusts its heights and the new roadway gets
        /// its invalid categories preset. This needs Decks[0] to exist, because the preset reads
        /// that deck's categories.
        /// </summary>
        private void _Roadways_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                foreach (BAbutment ab in _Abutments)
                    ab.AdjustHeights();
                PresetInvalidCategoriesForRoadway(Roadways[e.NewIndex]);
            }
        }

        /// <summary>
        /// When a deck is added, abutment back-wall slopes are readjusted and the deck's category
        /// changes are routed to BElement_CategoriesChanged, which limits the categories of piers,
        /// abutments and roadways.
        /// </summary>
        protected virtual void _Decks_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                foreach (BAbutment abutment in _Abutments)
                    abutment.AdjustBackWallSlopes();

                _Decks[e.NewIndex].CategoriesChanged += new ListChangedEventHandler(BElement_CategoriesChanged);
            }
        }
        /// <summary>
        /// Every added bearing group gets the property and category handlers attached. The pier
        /// handler turns off list events while it reinserts a group, so this does not run a second
        /// time for that group.
        /// </summary>
        private void _BearingGroups_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                AttachEvents(_BearingGroups[e.NewIndex]);
            }
        }

        /// <summary>
        /// Factory for new bearing groups. It always makes a one-set BOneBentBearingGroup on
        /// _currentSupport. Outside deserialization, the front abutment's group is marked first,
        /// and every other group links to _BearingGroups[0] and copies from it.
        /// </summary>
        private void _BearingGroups_AddingNew(object sender, AddingNewEventArgs e)
        {
            BBearingGroup bg = null;

            bg = new BOneBentBearingGroup(this, _currentSupport, BElementSetCount.One);

            if (!_deserializing)
                if (_currentSupport is BAbutment && (_currentSupport as BAbutment).Side == BElementSide.Front)
                {
                    bg.AsIBElementWithFirst.IsFirst = true;
                }
                else
                {
                    // This relies on the front abutment's group already sitting at index 0. That
                    // holds because the front abutment is added before any other support.
                    bg.AsIBElementWithFirst.FirstElement = _BearingGroups[0];
                    bg.AsIBElementWithFirst.CopyFromFirst = true;
                }

            e.NewObject = bg;
        }

        /// <summary>
        /// Adds elements in dependency order: abutments, then deck, roadway and two barriers, which
        /// all attach to the abutments, then piers. It then spaces the piers evenly and calculates
        /// bearing and support positions.
        /// </summary>
        protected virtual void InitializeElements()
        {
            _Abutments.AddNew();
            _Abutments.AddNew();

            //Reframing the abutments
            if (_Abutments[0].Station > _Abutments[1].Station)
            {
                // Swapping stations keeps _Abutments[0] at the lower station, which StartStation,
                // EndStation and ArrangePiers assume.
                double TempStation = _Abutments[0].Station;
                _Abutments[0].Station = _Abutments[1].Station;
                _Abutments[1].Station = TempStation;
            }

            _Decks.AddNew();
            _Roadways.AddNew();
            _Barriers.AddNew();
            _Barriers.AddNew();

            // Both operands are truncated to int before dividing. For example, a span of 100.0
            // with MinSpanLenght 30 gives 100 / 30 = 3 piers, and a span shorter than the minimum
            // gives none.
            int nPiers = (int)(Math.Abs(StartStation - EndStation)) / (int)MinSpanLenght;
            for (int i = 0; i < nPiers; i++)
                _Piers.AddNew();

            // Pier stations from _Piers_AddingNew are only first guesses. ArrangePiers replaces
            // them with even spacing.
            ArrangePiers();

            CalculateBridge();
        }


        /// <summary>
        /// The checks run one after another without else, so when an element matches several types,
        /// the last match decides the image. An element of no listed type gets null.
        /// </summary>
        public override Image GetElementCategoriesImage(BElement element)
        {
            Image img = null;

            if (element is BAbutment)
                img = GetAbutmentCategoryImage(element as BAbutment);
            if (element is BPier)
                img = GetPierCategoryImage(element as BPier);
            if (element is BMassDeck)
                img = GetDeckCategoryImage(element as BMassDeck);
            if (element is BMassRoadway)
                img = GetRoadwayCategoryImage(element as BMassRoadway);
            if (element is BBearingGroup)
                img = GetBearingsCategoryImage(element as BBearingGroup);
            if (element is BMassBarrier)
                img = GetBarrierCategoryImage(element as BMassBarrier);

            return img;
        }


        /// <summary>
        /// Support elements are offered only NoSlope and TwoSlopes for the slope category type.
        /// Girders and haunches get an empty list for any category type. Every other type is left
        /// to the base class.
        /// </summary>
        public override List<BElementCategory> GetSupportedCategoriesForElementType(Type bElementType, IBElementCategoryType categoryType)
        {
            List<BElementCategory> categories = new List<BElementCategory>();

            if (typeof(BSupport).IsAssignableFrom(bElementType) &&
                categoryType.Equals(BElementCategory.Slope.Sub.NoSlope.ElementCategoryType))
            {
                categories.Add(BElementCategory.Slope.Sub.NoSlope);
                categories.Add(BElementCategory.Slope.Sub.TwoSlopes);
                return categories;
            }

            if (typeof(BGirder).IsAssignableFrom(bElementType))
                return categories;

            if (typeof(BHaunch).IsAssignableFrom(bElementType))
                return categories;

            return base.GetSupportedCategoriesForElementType(bElementType, categoryType);
        }


        /// <summary>
        /// Empty hooks that run when a pier or abutment is added, so derived bridges can restrict
        /// its categories.
        /// </summary>
        protected virtual void PresetInvalidCategoriesForPier(BPier pier) { }

        protected virtual void PresetInvalidCategoriesForAbutment(BAbutment abutment) { }

        /// <summary>
        /// Keeps a new roadway consistent with Decks[0], the same way BElement_CategoriesChanged
        /// does: a flat deck rules out ConstantHeight, and any other deck rules out VariableHeight.
        /// </summary>
        protected virtual void PresetInvalidCategoriesForRoadway(BMassRoadway roadway)
        {
            if (Decks[0].Categories.Contains(BElementCategory.Deck.Type.Flat))
                roadway.PresetInvalidCategories(false, BElementCategory.Roadway.Type.ConstantHeight);
            else
                roadway.PresetInvalidCategories(false, BElementCategory.Roadway.Type.VariableHeight);
        }


        /// <summary>
        /// Reacts only to deck category changes. Slope and deck-type rules are applied to every
        /// pier, abutment and roadway, and an element that already uses a category now ruled out is
        /// switched to the allowed one.
        /// </summary>
        private void BElement_CategoriesChanged(object sender, ListChangedEventArgs e)
        {
            if (sender is BMassDeck)
            {
                // A one-slope deck forbids TwoSlopes on supports. Any support using it is moved to
                // NoSlope, and abutment back walls are readjusted to the new deck slope.
                if ((sender as BMassDeck).Categories.Contains(BElementCategory.Slope.Super.OneSlope))
                {
                    foreach (BPier pier in _Piers)
                    {
                        pier.UpdateInvalidCategories(BElementCategory.Slope.Sub.TwoSlopes, false);
                        if (pier.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                            pier.Update(BElementCategory.Slope.Sub.NoSlope);
                    }

                    foreach (BAbutment abutment in _Abutments)
                    {
                        abutment.UpdateInvalidCategories(BElementCategory.Slope.Sub.TwoSlopes, false);
                        if (abutment.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                            abutment.Update(BElementCategory.Slope.Sub.NoSlope);
                        abutment.AdjustBackWallSlopes();
                    }
                }
                else
                {
                    // For any other deck slope, the TwoSlopes restriction is lifted again.
                    foreach (BPier pier in _Piers)
                    {
                        pier.RemoveInvalidCategory(BElementCategory.Slope.Sub.TwoSlopes);
                    }

                    foreach (BAbutment abutment in _Abutments)
                    {
                        abutment.RemoveInvalidCategory(BElementCategory.Slope.Sub.TwoSlopes);
                    }
                }

                // Variable- or constant-height decks rule out VariableHeight roadways and switch
                // them to ConstantHeight. A flat deck does the reverse. A deck with none of these
                // types leaves roadways unchanged.
                if ((sender as BMassDeck).Categories.Contains(BElementCategory.Deck.Type.VariableHeight) ||
                    (sender as BMassDeck).Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
                {
                    foreach (BMassRoadway roadway in _Roadways)
                    {
                        roadway.UpdateInvalidCategories(BElementCategory.Roadway.Type.VariableHeight, false);
                        if (roadway.Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
                            roadway.Update(BElementCategory.Roadway.Type.ConstantHeight);
                    }
                }
                else if ((sender as BMassDeck).Categories.Contains(BElementCategory.Deck.Type.Flat))
                {
                    foreach (BMassRoadway roadway in _Roadways)
                    {
                        roadway.UpdateInvalidCategories(BElementCategory.Roadway.Type.ConstantHeight, false);

                        if (roadway.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
                            roadway.Update(BElementCategory.Roadway.Type.VariableHeight);
                    }
                }
            }
        }

        /// <summary>
        /// A template stores only the abutment and pier collections. DeserializeTemplate reads back
        /// the same two keys.
        /// </summary>
        public override void SerializeTemplate(SerializationInfo info, StreamingContext context)
        {
            BEx.Serialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Serialize(info, context, PiersPropertyName, _Piers);
        }

        public override void DeserializeTemplate(SerializationInfo info, StreamingContext context)
        {
            BEx.Deserialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Deserialize(info, context, PiersPropertyName, _Piers);
        }

        /// <summary>
        /// Writes all six collections, including bearing groups, so data saved here is read back
        /// through the Version201302 branch of the constructor when that is the deserialized
        /// version.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            BEx.Serialize(info, context, AbutmentsPropertyName, _Abutments);
            BEx.Serialize(info, context, BarriersPropertyName, _Barriers);
            BEx.Serialize(info, context, DecksPropertyName, _Decks);
            BEx.Serialize(info, context, PiersPropertyName, _Piers);
            BEx.Serialize(info, context, RoadwaysPropertyName, _Roadways);
            BEx.Serialize(info, context, BearingsPropertyName, _BearingGroups);
        }

        /// <summary>
        /// Yields decks, roadways, barriers, abutments, piers and then bearing groups.
        /// CalculateBridge walks this sequence. Each bearing group is cast to BOneBentBearingGroup.
        /// </summary>
        public override IEnumerable<BElement> GetElements()
        {
            foreach (BMassDeck deck in _Decks)
            {
                yield return deck;
            }

            foreach (BMassRoadway roadway in _Roadways)
            {
                yield return roadway;
            }

            foreach (BMassBarrier barrier in _Barriers)
            {
                yield return barrier;
            }

            foreach (BAbutment abutment in _Abutments)
            {
                yield return abutment;
            }

            foreach (BPier pier in _Piers)
            {
                yield return pier;
            }
            foreach (BOneBentBearingGroup bg in _BearingGroups)
            {
                yield return bg;
            }
        }


        /// <summary>
        /// Spaces the piers evenly between the front and back abutments and rounds each station to
        /// one decimal. For example, abutments at 0 and 100 with three piers give step 100 / 4 = 25
        /// and stations 25, 50 and 75. A missing abutment counts as station 0.
        /// </summary>
        public void ArrangePiers()
        {
            BAbutment frontAbutment = this.GetElementOrDefault<BAbutment>(null, BElementSide.Front);
            BAbutment backAbutment = this.GetElementOrDefault<BAbutment>(null, BElementSide.Back);

            double n0 = frontAbutment?.Station ?? 0.0;
            double n1 = backAbutment?.Station ?? 0.0;

            double step = (n1 - n0) / (_Piers.Count + 1);

            for (int i = 0; i < _Piers.Count; i++)
            {
                double pierStation = n0 + (i + 1) * step;
                _Piers[i].Station = Math.Round(pierStation, 1);
            }
        }


        /// <summary>
        /// The first barrier goes on the left side, and every later one on the right. Both ends
        /// attach to the two abutments, which must already exist.
        /// </summary>
        private void _Barriers_AddingNew(object sender, AddingNewEventArgs e)
        {
            BMassBarrier barrier = new BMassBarrier(this);

            if (_Barriers.Count > 0)
                barrier.Side = BElementSide.Right;

            if (_Barriers.Count == 0)
                barrier.Side = BElementSide.Left;

            barrier.FrontSupport = _Abutments[0];
            barrier.BackSupport = _Abutments[1];
            e.NewObject = barrier;
        }

        /// <summary>
        /// Attaches a new roadway to the front and back abutments. CreateRoadway lets derived
        /// bridges supply their own roadway type.
        /// </summary>
        private void _Roadways_AddingNew(object sender, AddingNewEventArgs e)
        {
            BMassRoadway roadway = CreateRoadway();
            roadway.FrontSupport = _Abutments[0];
            roadway.BackSupport = _Abutments[1];
            e.NewObject = roadway;
        }

        /// <summary>
        /// Override points so derived bridges can create their own roadway and deck types.
        /// </summary>
        protected virtual BMassRoadway CreateRoadway()
        {
            return new BMassRoadway(this);
        }

        /// <summary>
        /// A new deck spans both abutments. Its front and back end offsets are then set from each
        /// abutment's bent distance and deck offset.
        /// </summary>
        private void _Decks_AddingNew(object sender, AddingNewEventArgs e)
        {
            BMassDeck newDeck = CreateDeck();
            e.NewObject = newDeck;
            newDeck.FrontSupport = _Abutments[0];
            newDeck.BackSupport = _Abutments[1];
            AdjustElementEndOffsets(newDeck, _Abutments[0]);
            AdjustElementEndOffsets(newDeck, _Abutments[1]);
        }

        protected virtual BMassDeck CreateDeck()
        {
            return new BMassDeck(this);
        }

        /// <summary>
        /// A new pier is placed midway between the last pier, or the road start, and the road end.
        /// </summary>
        private void _Piers_AddingNew(object sender, AddingNewEventArgs e)
        {
            BPier pier = CreatePier(GetInitialStationForNewPier());
            e.NewObject = pier;
        }


        /// <summary>
        /// Allows at most two abutments. A third add throws. The first is the front abutment near
        /// the road start and the second is the back abutment near the road end, each moved inward
        /// by CalculateAbutmentOffset and rounded to one decimal.
        /// </summary>
        private void _Abutments_AddingNew(object sender, AddingNewEventArgs e)
        {
            if (_Abutments.Count == 2)
                BException.Throw(new ArgumentException());

            double abutmentStation = 0.0;
            double skewAngle = 0.0;

            BElementSide elSide;
            if (_Abutments.Count == 0)
            {
                // For example, a road start of 0.0 and an offset of 3.456 give 0.1 + 3.456 =
                // 3.556, rounded to 3.6.
                abutmentStation = RoadWrapper.GetRoadStartStation() + 0.1;
                double abutmentOffset = CalculateAbutmentOffset(abutmentStation);
                abutmentStation = Math.Round(abutmentStation + abutmentOffset, 1);
                elSide = BElementSide.Front;
            }
            else
            {
                abutmentStation = RoadWrapper.GetRoadEndStation() - 0.1;
                double abutmentOffset = CalculateAbutmentOffset(abutmentStation);
                abutmentStation = Math.Round(abutmentStation - abutmentOffset, 1);
                elSide = BElementSide.Back;
            }

            // First use SkewAngle = 0
            BAbutment abutment = new BAbutment(this, abutmentStation, elSide, false);

            abutment.SkewAngle = DefaultSkewAngle;

            // Move the abutment to the correct location
            abutment.Location = CalculateSpaceLocationPositionedOnStationElement(abutment);

            // and then set the skew angle
            abutment.SkewAngle = skewAngle;


            e.NewObject = abutment;
        }

        /// <summary>
        /// The support's station in LandXML units is turned into a point on the road alignment.
        /// </summary>
        protected virtual BXyz CalculateSpaceLocationPositionedOnStationElement(BSupport bEl)
        {
            double stationEl = bEl.StationInLandXMLUnits;

            return RoadWrapper.GetAlignmentPointAtStation(stationEl);
        }

        /// <summary>
        /// Places a pier at the given station with zero skew on the alignment point.
        /// </summary>
        protected BPier CreatePier(double station)
        {
            BPier pier = new BPier(this, station, false);
            pier.SkewAngle = 0;
            pier.Location = CalculateSpaceLocationPositionedOnStationElement(pier);
            return pier;
        }

        /// <summary>
        /// For example, with the road from 0 to 100 and the last pier at 50.1, the result is (50.1
        /// + 99.9) / 2 = 75.0. With no piers, the start point is the road start plus 0.1.
        /// </summary>
        private double GetInitialStationForNewPier()
        {
            double s0 = RoadWrapper.GetRoadStartStation() + 0.1;
            double s0Pier = (_Piers.Count > 0) ? _Piers[_Piers.Count - 1].Station : s0;

            double s1 = RoadWrapper.GetRoadEndStation() - 0.1;

            // Round to 1 decimal place;
            return Math.Round((s0Pier + s1) / 2, 1);
        }

        /// <summary>
        /// The offset is the left width of the cross section at that station, times Math.Atan of
        /// the maximum skew constant, times 1.2. For example, a DistanceLeft of 5 and an atan term
        /// of 0.8 give 5 × 0.8 × 1.2 = 4.8.
        /// </summary>
        protected virtual double CalculateAbutmentOffset(double initialStation)
        {
            double crossSectionAngleRad = BSupport.GetCrossSectionAngleRad(DefaultSkewAngle);
            return RoadWrapper.GetCrossSection(initialStation, crossSectionAngleRad).DistanceLeft * Math.Atan(BDefaultValue.Bridge.BSupport.SKEWANGLE_MAXVALUE) * 1.2;
        }

        /// <summary>
        /// Default top offsets stack downward from the bearing value of 0.77. A pedestal adds the
        /// default bearing height, and a support also adds the default pedestal minimum height. For
        /// example, with 0.1 and 0.2 these are 0.77, 0.87 and 1.07.
        /// </summary>
        public override double GetDefaultTopOffset(BElement element, double station)
        {
            double BearingTopOffset = 0.77;

            if (element is BBearing)
                return BearingTopOffset;

            if (element is BBearingPedestal)
                return BearingTopOffset + BDefaultValue.Bridge.BBearing.DefaultBearingHeight;

            if (element is BSupport)
                return BearingTopOffset + BDefaultValue.Bridge.BBearing.DefaultBearingHeight + BDefaultValue.Bridge.BBearingSet.DefaultBearingPedestalMinHeight;

            return base.GetDefaultTopOffset(element, station);
        }


        /// <summary>
        /// The distance below the profile grade line is the sum of the deck and roadway heights at
        /// the station. An element missing there adds nothing.
        /// </summary>
        public virtual double GetBearingVerticalOffsetFromPGL(double station, double skewAngle)
        {
            BMassDeck deck = this.GetElementOrDefault<BMassDeck>(station, null);
            BMassRoadway roadway = this.GetElementOrDefault<BMassRoadway>(station, null);
            double offsetFromPGL = 0.0;

            if (deck != null)
                offsetFromPGL += deck.get_Height(station);

            if (roadway != null)
                offsetFromPGL += roadway.get_Height(station);

            return offsetFromPGL;
        }

        /// <summary>
        /// Matches by reference identity and returns null when no group belongs to the support.
        /// </summary>
        protected virtual BOneBentBearingGroup FindBearingGroupFor(BSupport support)
        {
            foreach (BOneBentBearingGroup bg in _BearingGroups)
                if (object.ReferenceEquals(bg.Support, support))
                    return bg;
            return null;
        }

        /// <summary>
        /// Same search as FindBearingGroupFor, but it matches with Equals.
        /// </summary>
        public BBearingGroup FindBearingGroup(BSupport support)
        {
            foreach (BBearingGroup bg in _BearingGroups)
                if (bg.Support.Equals(support))
                    return bg;
            return null;
        }

        /// <summary>
        /// For each support with bearings, takes the road cross section at the support and lowers
        /// the grade-line points at the bearing offsets by the deck-plus-roadway height. It then
        /// sets bearing, pedestal and support locations for three deck and support slope pairings.
        /// Other pairings, groups with more than one set, and stations missing a deck or roadway
        /// leave locations unchanged.
        /// </summary>
        public override void CalculateBridge()
        {
            foreach (BElement element in GetElements())
            {
                if (element is BSupportWithBearings)
                {
                    BSupportWithBearings sup = (BSupportWithBearings)element;

                    double supStationLandXMLUnits = sup.StationInLandXMLUnits;

                    double supStation = sup.Station;

                    BCrossSection crossSection = RoadWrapper.GetCrossSection(sup.Station, sup.CrossSectionAngleRad);
                    double BearingOffsetFromPGL = GetBearingVerticalOffsetFromPGL(supStationLandXMLUnits, crossSection.SkewAngle);

                    // Each support with bearings is expected to have its own group. The list
                    // handlers keep it that way.
                    BOneBentBearingGroup BG = FindBearingGroupFor(sup);

                    //////////////////////////////////////////////////////////////////////////
                    // Calculate bearing locations
                    //////////////////////////////////////////////////////////////////////////
                    if (BG.BearingSetCount == BElementSetCount.One)
                    {
                        BBearingSet2 bearings = BG.CenterBearingSet;
                        BBearingPedestalSet pedestals = BG.CenterBearingPedestalSet;
                        var offsets = bearings.CalculateElementSideOffsets();
                        // One grade-line point per bearing offset, taken along the bearing set's
                        // cross section.
                        List<BXyz> pglXyzs = BPositioningUtils.GetPointsAlongCrossSection(bearings.CrossSection, offsets);

                        BMassDeck deck = this.GetElementOrDefault<BMassDeck>(bearings.CrossSection.Station, null);
                        BMassRoadway roadway = this.GetElementOrDefault<BMassRoadway>(bearings.Station, null);
                        // Without both a deck and a roadway at the station, nothing is placed. A
                        // validation message is recorded only in debug mode.
                        if (deck == null || roadway == null)
                        {
                            if (this.Extension.ExtensionSettings.Debug)
                                ElementMessages.Add(bearings.Support, null, string.Format(Resources.Strings.Validation.Validation_DeckMissingAtStation, BParameter<IBStation>.DisplayFormatValue(this.Extension, bearings.Support.Station)), Resources.Strings.Validation.ValidationError_ContactVendor);
                        }
                        else
                        {
                            List<BXyz> xyzs = new List<BXyz>();
                            xyzs.AddRange(pglXyzs.Select(xyz => xyz - new BXyz(0, 0, BearingOffsetFromPGL)));

                            // Two-slope deck on a two-slope support: pedestals are recalculated,
                            // each bearing sits at its lowered point with its pedestal one bearing
                            // height lower, and the support top sits below the alignment point by
                            // the deck-plus-roadway height, the bearing height and the pedestal
                            // minimum height.
                            if (deck.Categories.Contains(BElementCategory.Slope.Super.TwoSlopes) && sup.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                            {
                                double pedestalMinHeightPrevious;
                                // The out value is the pedestal minimum height used for the
                                // support's vertical position below.
                                pedestals.CalculateBearingPedestals(out pedestalMinHeightPrevious);

                                for (int i = 0; i < bearings.Elements.Count; i++)
                                {
                                    bearings.Elements[i].Location = xyzs[i];
                                    pedestals.Elements[i].Location = xyzs[i] - new BXyz(0, 0, bearings.BearingHeight);
                                }

                                BXyz pierLocation = new BXyz(crossSection.AlignmentPoint.X, crossSection.AlignmentPoint.Y,
                                                crossSection.AlignmentPoint.Z) -
                                                new BXyz(0, 0, BearingOffsetFromPGL) - // height from PGL
                                                new BXyz(0, 0, bearings.BearingHeight) -
                                                new BXyz(0, 0, pedestalMinHeightPrevious);

                                sup.Location = pierLocation;
                            }

                            // Two-slope deck on a flat support: one horizontal support level is
                            // found, and each pedestal is stretched down to it, so the bearings
                            // follow the slope while the support top stays level.
                            if (deck.Categories.Contains(BElementCategory.Slope.Super.TwoSlopes) && sup.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                            {
                                double pedestalMinHeight = pedestals.BearingPedestalMinHeight;
                                double level = BPositioningUtils.GetSupportLevel(xyzs.ToArray(),
                                    bearings.BearingHeight + pedestals.BearingPedestalMinHeight,
                                    BElementCategory.Slope.Super.TwoSlopes,
                                    BElementCategory.Slope.Sub.NoSlope);

                                for (int i = 0; i < xyzs.Count(); i++)
                                {
                                    bearings.Elements[i].Location = xyzs[i];
                                    pedestals.Elements[i].Location = xyzs[i] - new BXyz(0, 0, bearings.Elements[i].Height);
                                    // For example, a bearing at Z 100.0 with height 0.1 puts the
                                    // pedestal top at 99.9. With a level of 99.5, all four
                                    // pedestal heights become 0.4.
                                    double pedestalH = pedestals.Elements[i].Location.Z - level;
                                    pedestals.Elements[i].H1 = pedestalH;
                                    pedestals.Elements[i].H2 = pedestalH;
                                    pedestals.Elements[i].H3 = pedestalH;
                                    pedestals.Elements[i].H4 = pedestalH;
                                }

                                BXyz pierLocation = new BXyz(crossSection.AlignmentPoint.X, crossSection.AlignmentPoint.Y, level);
                                sup.Location = pierLocation;
                            }

                            if (deck.Categories.Contains(BElementCategory.Slope.Super.OneSlope) && sup.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                            {
                                // One-slope deck on a flat support: the bearing points are rebuilt
                                // from the support's cross section using the leftmost and
                                // rightmost offsets, replacing the points from the bearing set.
                                // After that, the pedestal heights are worked out the same way as
                                // for the two-slope deck.
                                var outerxyzs = BPositioningUtils.GetLocationPointsAlongCrossSection(crossSection, bearings.NOfElements,
                                    BElementCategory.Slope.Super.OneSlope,
                                    BElementCategory.Slope.Sub.NoSlope,
                                    BearingOffsetFromPGL, bearings.LeftmostElementOffset, bearings.RightmostElementOffset);
                                xyzs.Clear();
                                xyzs.AddRange(outerxyzs);

                                double pedestalMinHeight = pedestals.BearingPedestalMinHeight;
                                double level = BPositioningUtils.GetSupportLevel(xyzs.ToArray(),
                                    bearings.BearingHeight + pedestals.BearingPedestalMinHeight,
                                    BElementCategory.Slope.Super.OneSlope,
                                    BElementCategory.Slope.Sub.NoSlope);

                                BXyz pierLocation = new BXyz(crossSection.AlignmentPoint.X, crossSection.AlignmentPoint.Y, level);
                                sup.Location = pierLocation;

                                for (int i = 0; i < xyzs.Count(); i++)
                                {
                                    bearings.Elements[i].Location = xyzs[i];
                                    BXyz pedestalLoc = xyzs[i] - new BXyz(0, 0, bearings.Elements[i].Height);
                                    pedestals.Elements[i].Location = pedestalLoc;
                                    double pedestalH = pedestalLoc.Z - level;
                                    pedestals.Elements[i].H1 = pedestalH;
                                    pedestals.Elements[i].H2 = pedestalH;
                                    pedestals.Elements[i].H3 = pedestalH;
                                    pedestals.Elements[i].H4 = pedestalH;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a pier holds both slope categories, TwoSlopes wins because it is checked last. A
        /// pier with neither gets null.
        /// </summary>
        public Image GetPierCategoryImage(BPier pier)
        {
            Image img = null;

            if (pier.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                img = m_sketchImage_Pier_Horizontal;

            if (pier.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                img = m_sketchImage_Pier_2Slopes;

            return img;
        }

        private Image m_sketchImage_Pier_2Slopes = BElementCategoryImages.CategoryImage_Pier_TwoSlopes;
        private Image m_sketchImage_Pier_Horizontal = BElementCategoryImages.CategoryImage_Pier_NoSlope;

        public BElements<BPier> Piers
        {
            get { return _Piers; }
        }

        /// <summary>
        /// The add runs _Piers_AddingNew for the station and the list handler for linking and the
        /// bearing group.
        /// </summary>
        public BPier AddPier()
        {
            return _Piers.AddNew();
        }

        /// <summary>
        /// The pier is appended, removed and then inserted at index. Each of these steps runs the
        /// pier list handler, so its bearing group ends up at index + 1.
        /// </summary>
        public void InsertPier(int index)
        {
            BPier p = _Piers.AddNew();
            _Piers.Remove(p);
            _Piers.Insert(index, p);
        }

        public void RemovePier(int index)
        {
            _Piers.RemoveAt(index);
        }

        /// <summary>
        /// Each index is removed in the given order, against the list as it stands after the
        /// previous removal.
        /// </summary>
        public void RemovePiers(List<int> indices)
        {
            foreach (int index in indices)
                _Piers.RemoveAt(index);
        }

        /// <summary>
        /// The resulting Reset event makes the list handler drop every pier's bearing group and
        /// keep the two abutment groups.
        /// </summary>
        public void ClearPiers()
        {
            _Piers.Clear();
        }


        /// <summary>
        /// Keeps the pier list and the bearing-group list in step, with pier i's group at index i +
        /// 1. It also keeps Piers[0] as the first element that the other piers link to and copy
        /// from.
        /// </summary>
        private void _Piers_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                var newPier = Piers[e.NewIndex];
                PresetInvalidCategoriesForPier(Piers[e.NewIndex]);

                if (!_deserializing)
                {
                    // A lone pier becomes first. A pier inserted at the front takes over as first,
                    // and all other piers are relinked to it.
                    if (Piers.Count == 1)
                        newPier.AsIBElementWithFirst.IsFirst = true;
                    else if (e.NewIndex == 0)
                        SetFirstPier(newPier, false);
                    // A pier added anywhere but the front links to Piers[0] and copies its data at
                    // once. When the new pier is Piers[0] itself, this does nothing.
                    SetFirstPierOnPier(Piers[0], newPier, true);

                    // Creates the pier's group and moves it from the end of the list to index
                    // NewIndex + 1. For example, inserting at pier index 0 puts the group at 1,
                    // just after the front abutment's group.
                    _currentSupport = newPier;
                    var newBG = _BearingGroups.AddNew();
                    // List events are off while the group moves, so the reinsertion does not raise
                    // another ItemAdded and attach the group's handlers a second time.
                    bool old = _BearingGroups.RaiseListChangedEvents;
                    _BearingGroups.RaiseListChangedEvents = false;
                    _BearingGroups.Remove(newBG);
                    _BearingGroups.Insert(e.NewIndex + 1, newBG);
                    _BearingGroups.RaiseListChangedEvents = old;
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // When the first pier is removed, the new Piers[0] becomes first and the others
                // are relinked to it without copying.
                if (e.NewIndex == 0)
                    if (Piers.Count > 0)
                        SetFirstPier(Piers[0], false);
                // The removed pier's group sits at NewIndex + 1. Its handlers are detached and its
                // links cleared before it is removed.
                DetachEvents(_BearingGroups[e.NewIndex + 1]);
                _BearingGroups.RemoveAt(e.NewIndex + 1);
            }
            else if (e.ListChangedType == ListChangedType.ItemMoved)
            {
                // Moves the group together with its pier, keeping the offset of one for the front
                // abutment's group.
                var bg = _BearingGroups[e.OldIndex + 1];
                _BearingGroups.RemoveAt(e.OldIndex + 1);
                _BearingGroups.Insert(e.NewIndex + 1, bg);
            }
            else if (e.ListChangedType == ListChangedType.Reset)
            {
                // Removes the group at index 1 Count − 2 times, which drops every pier group and
                // leaves the front and back abutment groups.
                for (int i = _BearingGroups.Count, j = 1; j < i - 1; j++)
                {
                    DetachEvents(_BearingGroups[1]);
                    _BearingGroups.RemoveAt(1);
                }
            }
        }

        /// <summary>
        /// Makes p first if it is not already, then links every other pier to Piers[0]. Callers
        /// pass the pier at index 0.
        /// </summary>
        protected void SetFirstPier(BPier p, bool forceCopy)
        {
            if (!p.AsIBElementWithFirst.IsFirst)
            {
                p.AsIBElementWithFirst.IsFirst = true;
                p.AsIBElementWithFirst.FirstElement = null;
            }

            foreach (BPier destPier in Piers)
            {
                SetFirstPierOnPier(Piers[0], destPier, forceCopy);
            }
        }

        /// <summary>
        /// Does nothing when both arguments are the same pier. Otherwise destPier links to
        /// firstPier, and with forceCopy it also turns on copying and takes firstPier's data right
        /// away.
        /// </summary>
        protected void SetFirstPierOnPier(BPier firstPier, BPier destPier, bool forceCopy)
        {
            if (!object.ReferenceEquals(destPier, firstPier))
            {
                destPier.AsIBElementWithFirst.IsFirst = false;
                destPier.AsIBElementWithFirst.FirstElement = firstPier.AsIBElementWithFirst;
                if (forceCopy)
                {
                    destPier.AsIBElementWithFirst.CopyFromFirst = true;
                    destPier.AsIBElementWithFirst.CopyDataFromFirst();
                }
            }
        }

        public BElements<BAbutment> Abutments
        {
            get { return _Abutments; }
        }

        /// <summary>
        /// A one-slope abutment gets no image. Otherwise the slope category chooses the horizontal
        /// or two-slope sketch, and WithWings chooses the winged variant.
        /// </summary>
        public Image GetAbutmentCategoryImage(BAbutment abutment)
        {
            Image img = null;

            if (abutment.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
                img = null;
            else if (abutment.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
            {
                if (abutment.Categories.Contains(BElementCategory.Abutment.Type.WithWings))
                    img = m_sketchImage_Abutment_UTypeHorizontal;
                else
                    img = m_sketchImage_Abutment_BentHorizontal;
            }
            else if (abutment.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                if (abutment.Categories.Contains(BElementCategory.Abutment.Type.WithWings))
                    img = m_sketchImage_Abutment_UType2Slopes;
                else
                    img = m_sketchImage_Abutment_Bent2Slopes;
            }

            return img;
        }

        private Image m_sketchImage_Abutment_UType2Slopes = BElementCategoryImages.CategoryImage_Abutment_TwoSlopesWithWings;
        private Image m_sketchImage_Abutment_UTypeHorizontal = BElementCategoryImages.CategoryImage_Abutment_NoSlopeWithWings;
        private Image m_sketchImage_Abutment_BentHorizontal = BElementCategoryImages.CategoryImage_Abutment_NoSlope;
        private Image m_sketchImage_Abutment_Bent2Slopes = BElementCategoryImages.CategoryImage_Abutment_TwoSlopes;


        /// <summary>
        /// A new abutment gets its bearing group outside deserialization. The first abutment
        /// becomes the first element, and the second links to it and copies from it. Deck offset
        /// changes on it are watched from then on.
        /// </summary>
        private void _Abutments_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                var newAbutment = Abutments[e.NewIndex];
                if (!_deserializing)
                {
                    // _currentSupport must point at this abutment before AddNew, so the group's
                    // factory attaches the group to it and marks the front abutment's group as
                    // first.
                    _currentSupport = newAbutment;
                    _BearingGroups.AddNew();

                    if (Abutments.Count == 1)
                        newAbutment.AsIBElementWithFirst.IsFirst = true;
                    else
                    {
                        newAbutment.AsIBElementWithFirst.IsFirst = false;
                        newAbutment.AsIBElementWithFirst.FirstElement = Abutments[0].AsIBElementWithFirst;
                        newAbutment.AsIBElementWithFirst.CopyFromFirst = true;
                    }
                }

                PresetInvalidCategoriesForAbutment(newAbutment);

                newAbutment.PropertyChanged += Abutment_PropertyChanged;
            }
        }

        /// <summary>
        /// When an abutment's deck offset changes, only the end of Decks[0] at that abutment's side
        /// is recalculated.
        /// </summary>
        private void Abutment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BAbutment abutment = sender as BAbutment;

            if (e.PropertyName == "Abutment_DeckOffset")
            {
                AdjustElementEndOffsets(_Decks[0], abutment);
            }
        }

        /// <summary>
        /// Sets the element's end offset to the abutment's bent distance minus its deck offset, at
        /// the back end for the back abutment and otherwise at the front end. For example, 1.5 −
        /// 0.3 gives 1.2.
        /// </summary>
        private void AdjustElementEndOffsets(BMassElement elem, BAbutment abt)
        {
            double offset = abt.BentDistance - abt.DeckOffset;
            if (abt.Side == BElementSide.Back)
                elem.BackEndOffset = offset;
            else
                elem.FrontEndOffset = offset;
        }


        /// <summary>
        /// Start and end stations come from abutments 0 and 1. InitializeElements keeps them in
        /// ascending order.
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

        public override string BridgeTypeName => "FUNCTIONALITY NOT IMPL CORRECTLY!";

        /// <summary>
        /// Minimum span length. It is truncated to an int and used as the divisor for the pier
        /// count in InitializeElements.
        /// </summary>
        private static double MinSpanLenght = BDefaultValue.Bridge.BBridge.MinSpanLength;


        /// <summary>
        /// Sloped is checked before Unsloped. A barrier with neither gets null.
        /// </summary>
        public Image GetBarrierCategoryImage(BMassBarrier barrier)
        {
            if (barrier.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                return m_sketchImage_Barrier_Sloped;

            if (barrier.Categories.Contains(BElementCategory.Barrier.Type.Unsloped))
                return m_sketchImage_Barrier_Unsloped;

            return null;
        }
        public BElements<BMassBarrier> Barriers
        {
            get { return _Barriers; }
        }

        private Image m_sketchImage_Barrier_Sloped = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Barrier_Sloped;
        private Image m_sketchImage_Barrier_Unsloped = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Barrier_Unsloped;


        /// <summary>
        /// Deck type images are checked in the order constant height, variable height, flat. The
        /// first match wins, and no match gives null.
        /// </summary>
        public virtual Image GetDeckCategoryImage(BMassDeck deck)
        {
            if (deck.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
                return m_sketchImage_Deck_ConstantHeight;

            if (deck.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
                return m_sketchImage_Deck_VariableHeight;

            if (deck.Categories.Contains(BElementCategory.Deck.Type.Flat))
                return m_sketchImage_Deck_Flat;

            return null;
        }

        public BElements<BMassDeck> Decks
        {
            get { return _Decks; }
        }

        private Image m_sketchImage_Deck_ConstantHeight = BElementCategoryImages.CategoryImage_Deck_ConstantHeight;
        private Image m_sketchImage_Deck_VariableHeight = BElementCategoryImages.CategoryImage_Deck_VariableHeight;
        private Image m_sketchImage_Deck_Flat = BElementCategoryImages.CategoryImage_Deck_Flat;

        public virtual Image GetRoadwayCategoryImage(BMassRoadway roadway)
        {
            if (roadway.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
                return m_sketchImage_Roadway_ConstantHeight;
            if (roadway.Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
                return m_sketchImage_Roadway_VariableHeight;

            return null;
        }

        public BElements<BMassRoadway> Roadways
        {
            get { return _Roadways; }
        }

        private Image m_sketchImage_Roadway_ConstantHeight = BElementCategoryImages.CategoryImage_Roadway_ConstantHeight;
        private Image m_sketchImage_Roadway_VariableHeight = BElementCategoryImages.CategoryImage_Roadway_VariableHeight;

        public BElements<BBearingGroup> BearingGroups
        {
            get { return _BearingGroups; }
        }

        /// <summary>
        /// The image depends on the group's support. When the support holds both categories,
        /// NoSlope wins because it is checked last.
        /// </summary>
        public Image GetBearingsCategoryImage(BBearingGroup bearings)
        {
            Image img = null;

            if (bearings.Support.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                img = m_sketchImage_Bearings_StraightDoubleBS;

            if (bearings.Support.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                img = m_sketchImage_Bearings_StraightSingleBS;

            return img;
        }

        private Image m_sketchImage_Bearings_StraightDoubleBS = REX.Bridges.Common.Resources.Images.BElementCategoryImages.CategoryImage_Bearings_Double;
        private Image m_sketchImage_Bearings_StraightSingleBS = BElementCategoryImages.CategoryImage_Bearings_Single;

        /// <summary>
        /// The handlers are created once and kept in fields, so DetachEvents unsubscribes the same
        /// delegates that were attached.
        /// </summary>
        private void AttachEvents(BBearingGroup bg)
        {

            if (_BBBearingGroupPropertyChangedHandler == null)
            {
                _BBBearingGroupPropertyChangedHandler = BElementPropertyChanged;
            }
            if (_BBearingGroupCategoriesChangedHandler == null)
            {
                _BBearingGroupCategoriesChangedHandler = BElementCategoriesChanged;
            }
            bg.PropertyChanged += _BBBearingGroupPropertyChangedHandler;
            bg.CategoriesChanged += _BBearingGroupCategoriesChangedHandler;
        }

        /// <summary>
        /// Unsubscribes the group's handlers and clears its first-element links before it leaves
        /// the list.
        /// </summary>
        private void DetachEvents(BBearingGroup bg)
        {
            bg.PropertyChanged -= _BBBearingGroupPropertyChangedHandler;
            bg.CategoriesChanged -= _BBearingGroupCategoriesChangedHandler;
            bg.AsIBElementWithFirst.FirstElement = null;
            bg.AsIBElementWithFirst.IsFirst = false;
        }

        /// <summary>
        /// Any property change on a bearing group recomputes its BearingDistance1 from the current
        /// bearing layout.
        /// </summary>
        void BElementPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (sender is BBearingGroup)
                (sender as BOneBentBearingGroup).BearingDistance1 = (sender as BOneBentBearingGroup).GetDistance1BetweenBearings();
        }
        void BElementCategoriesChanged(object sender, ListChangedEventArgs args)
        {
        }

        /// <summary>
        /// Handlers shared by all bearing groups. AttachEvents sets them the first time it runs.
        /// </summary>
        private PropertyChangedEventHandler _BBBearingGroupPropertyChangedHandler;
        private ListChangedEventHandler _BBearingGroupCategoriesChangedHandler;
    }
}
