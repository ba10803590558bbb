/*
 * Keeps the bearing sets of a support that carries bearings, using one centred set or a left and
 * right pair depending on whether the parent has the two-slopes category. Pedestal and bearing
 * dimensions, plus a count and two edge offsets for each group, live in parameters created on
 * first access. When a parameter changes, its handler pushes the value into the sets unless
 * Initializing is set; ReadParameterValues copies set values back into the parameters. When the
 * element is linked to a first element, it listens to that element's parent categories and copies
 * counts and offsets, splitting or merging them when the two supports differ in slope. The
 * constructor calls UpdateBearingSets before ReadParameterValues, and a deserialized object is
 * rebuilt and resubscribed in OnDeserialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using System.Collections.ObjectModel;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Bridge.Interfaces;
using System.ComponentModel;
using REX.Bridges.Common.Bridge.Revit;
using System.Windows.Forms;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Object responsible for storing Bearings of a Support
    /// </summary>
    [Serializable]
    public class BBearings : BElementChild<BSupportWithBearings>
    {
        //###################################################################
        #region vars

        protected string BearingSetsPropertyName = "BearingSets";

        /// <summary>
        /// Holds one set with side Center when the parent lacks TwoSlopes, or two sets when it has
        /// it (index 0 Left, index 1 Right). It stays null until UpdateBearingSets runs or
        /// deserialization fills it, and GetBearingSets fills it lazily when it is still null.
        /// </summary>
        private List<BBearingSet> m_BearingSets = null;

        // These provide numbers and the widths and fill-in
        private BParameter<IBLength> m_BearingPedestalWidthParameterCore = null;
        /// <summary>
        /// Like the width parameter above, these pedestal parameters are built on first access
        /// through their ...Core properties, and every change is copied to every bearing set, so
        /// all sets share one pedestal size.
        /// </summary>
        private BParameter<IBLength> m_BearingPedestalMinHeightParameterCore = null;
        private BParameter<IBLength> m_BearingPedestalDepth1ParameterCore = null;
        private BParameter<IBLength> m_BearingPedestalDepth2ParameterCore = null;

        #region BearingParameters


        /// <summary>
        /// The bearing dimension parameters are also shared: their handlers write the same height,
        /// depth and width into each set.
        /// </summary>
        private BParameter<IBLength> m_bearingHeightParameterCore = null;
        private BParameter<IBLength> m_bearingDepthParameterCore = null;
        private BParameter<IBLength> m_bearingWidthParameterCore = null;


        #endregion

        // These are for group 1
        // They provide numbers, offsets and position
        private BParameter<IBNumber> m_nBearings1ParameterCore = null;
        /// <summary>
        /// Group 1 values go only to m_BearingSets[0]. The distance parameter is read-only and gets
        /// its value from the set's BearingDistance through BearingSet_PropertyChanged and
        /// ReadParameterValues.
        /// </summary>
        private BParameter<IBLength> m_leftmostBearingOffset1ParameterCore = null;
        private BParameter<IBLength> m_rightmostBearingOffset1ParameterCore = null;
        private BParameter<IBLength> m_bearingDistance1ParameterCore = null;

        // These are for group 2, which doesn't always exist
        // They provide numbers, offsets and position
        private BParameter<IBNumber> m_nBearings2ParameterCore = null;
        /// <summary>
        /// Group 2 values go only to m_BearingSets[1], and GetParameters lists them only while this
        /// element has the TwoSlopes category.
        /// </summary>
        private BParameter<IBLength> m_leftmostBearingOffset2ParameterCore = null;
        private BParameter<IBLength> m_rightmostBearingOffset2ParameterCore = null;
        private BParameter<IBLength> m_bearingDistance2ParameterCore = null;

        // Method provided by constructor
        // Assigned to when first element is assigned
        // Used to unassign when first element is unassigned
        private ListChangedEventHandler OnParentCategoriesChangedDelegate = null;

        #endregion
        //###################################################################

        //-------------------------------------------------------------------

        #region Construction/Destruction
        //###################################################################
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parentElement">Parent element</param>
        public BBearings(BSupportWithBearings parentElement)
            : base(parentElement)
        {

            // Call this last or Bearing Sets are not Category'd
            UpdateBearingSets();
            // ReadParameterValues reads m_BearingSets[0] and, if present, m_BearingSets[1], so it
            // has to follow UpdateBearingSets, which creates the list.
            ReadParameterValues();

            // We want our station to be that of our parent because Bearings
            // need to calculate physical measurements
            Station = Parent.Station;
            // A single delegate instance is kept so that OnFirstElementSet adds, and
            // OnFirstElementSetting removes, the same handler on the first element's parent.
            OnParentCategoriesChangedDelegate = new ListChangedEventHandler(OnFirstParentCategoriesChanged);

            // These subscriptions are made only in this constructor and in OnDeserialization,
            // because the deserialization constructor does not make them.
            Parent.CategoriesChanged += OnParentCategoriesChanged;
            Parent.PropertyChanged += Parent_PropertyChanged;
        }

        /// <summary>
        /// Keeps Station equal to the parent's Station whenever the parent reports a change to it.
        /// </summary>
        private void Parent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Station")
            {
                Station = Parent.Station;
            }
        }

        /// <summary>
        /// Applies the parent's bearing pedestal and slope categories
        /// </summary>
        protected override void OnCreating()
        {
            base.OnCreating();

            // Passes the parent's pedestal-width and slope categories to Update, so this element's
            // own Categories.Contains checks in GetParameters and CalculateBearingProperties see
            // the parent's slope setup.
            Update(Parent.Categories.Find(typeof(BElementCategory<BElementCategory.BearingPedestal.Width>)));
            Update(Parent.Categories.Find(typeof(BElementCategory<BElementCategory.Slope.Sub>)));
        }

        /// <summary>
        /// Does no work of its own; the bearing set list is restored in OnCreating(info, context),
        /// and the sets and event links are rebuilt in OnDeserialization.
        /// </summary>
        public BBearings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void OnCreating(SerializationInfo info, StreamingContext context)
        {
            // The delegate is assigned here because the regular constructor does not run for a
            // deserialized object.
            OnParentCategoriesChangedDelegate = new ListChangedEventHandler(OnFirstParentCategoriesChanged);
            base.OnCreating(info, context);

            m_BearingSets = new List<BBearingSet>();
            // Reads the bearing set list stored by GetObjectData under BearingSetsPropertyName
            // into a fresh list.
            BEx.Deserialize(info, context, BearingSetsPropertyName, m_BearingSets);

            // Reattaches BearingSet_PropertyChanged to each restored set so that later distance
            // changes still reach the read-only distance parameters.
            foreach(BBearingSet b in m_BearingSets)
            {
                b.PropertyChanged += BearingSet_PropertyChanged;
            }
        }
        #endregion
        //###################################################################

        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        // Parameter Property Definitions


        //------------------------
        // BearingPedestalWidth

        protected virtual BParameter<IBLength> BearingPedestalWidthParameterCore
        {
            get
            {
                // The parameter is created once. Its ValueChanged handler and its two validators
                // (maximum length and positive value) are attached at creation, so repeated reads
                // of the property do not add duplicate handlers.
                if (m_BearingPedestalWidthParameterCore == null)
                {
                    m_BearingPedestalWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth", BParameterSymbol.BearingPedestalWidth, "BearingPedestalDimensions");
                    m_BearingPedestalWidthParameterCore.ValueChanged += m_BearingPedestalWidthParameterCore_ValueChanged;
                    m_BearingPedestalWidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalWidthParameterCore));
                    m_BearingPedestalWidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_BearingPedestalWidthParameterCore));
                }

                return m_BearingPedestalWidthParameterCore;
            }
        }

        private void m_BearingPedestalWidthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // While Initializing, values loaded into the parameter are not written back into the
            // sets. Without this guard, loading from the sets would also write back into them.
            if (Initializing)
            {
                return;
            }

            // GetBearingSets is used instead of the field, so the list is created first if it is
            // still null.
            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingPedestalWidth = BearingPedestalWidthParameter.Value;
            }
        }

        private BParameter<IBLength> BearingPedestalWidthParameter
        {
            get
            {
                // If the parameter is not in this element's Parameters collection, reads and
                // writes go to BParameter Empty rather than the real parameter, and the stored
                // value is left untouched.
                if (!Parameters.Contains(BearingPedestalWidthParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingPedestalWidthParameterCore;
            }
        }

        public double BearingPedestalWidth
        {
            get
            {
                // The public width is read through the wrapper, so it yields Empty's value
                // whenever the parameter is not registered.
                return BearingPedestalWidthParameter.Value;

            }
        }
                
        //------------------------
        // BearingPedestalHeight

        protected virtual BParameter<IBLength> BearingPedestalMinHeightParameterCore
        {
            get
            {
                if (m_BearingPedestalMinHeightParameterCore == null)
                {
                    m_BearingPedestalMinHeightParameterCore = new BParameter<IBLength>(this, "Bearings_MinBearingPedestalHeight", BParameterSymbol.MinBearingPedestalHeight, "BearingPedestalDimensions");
                    m_BearingPedestalMinHeightParameterCore.ValueChanged += m_BearingPedestalMinHeightParameterCore_ValueChanged;
                    m_BearingPedestalMinHeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalMinHeightParameterCore));
                    m_BearingPedestalMinHeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_BearingPedestalMinHeightParameterCore));
                }

                return m_BearingPedestalMinHeightParameterCore;
            }
        }

        private void m_BearingPedestalMinHeightParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Same guard as the width handler: the minimum pedestal height is copied to every set
            // only outside Initializing.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingPedestalMinHeight = BearingPedestalMinHeightParameter.Value;
            }
        }

        private BParameter<IBLength> BearingPedestalMinHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalMinHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingPedestalMinHeightParameterCore;
            }
        }
        public double BearingPedestalMinHeight
        {
            get
            {
                return BearingPedestalMinHeightParameter.Value;
            }
        }


        //-------------
        // Bearing Pedestal Depth 1
        //

        protected virtual BParameter<IBLength> BearingPedestalDepth1ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth1ParameterCore == null)
                {
                    m_BearingPedestalDepth1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth1", BParameterSymbol.BearingPedestalDepth1, "BearingPedestalDimensions");
                    m_BearingPedestalDepth1ParameterCore.ValueChanged += m_BearingPedestalDepth1ParameterCore_ValueChanged;
                    m_BearingPedestalDepth1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth1ParameterCore));
                    m_BearingPedestalDepth1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_BearingPedestalDepth1ParameterCore));
                }

                return m_BearingPedestalDepth1ParameterCore;
            }
        }

        private void m_BearingPedestalDepth1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Depth 1 follows the same shared pattern and is written into every set.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingPedestalDepth1 = BearingPedestalDepth1Parameter.Value;
            }
        }

        private BParameter<IBLength> BearingPedestalDepth1Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalDepth1ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingPedestalDepth1ParameterCore;
            }
        }

        //-------------
        // Bearing Pedestal Depth 2
        //

        protected virtual BParameter<IBLength> BearingPedestalDepth2ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth2ParameterCore == null)
                {
                    m_BearingPedestalDepth2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth2", BParameterSymbol.BearingPedestalDepth2, "BearingPedestalDimensions");
                    m_BearingPedestalDepth2ParameterCore.ValueChanged += m_BearingPedestalDepth2ParameterCore_ValueChanged;
                    m_BearingPedestalDepth2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth2ParameterCore));
                    m_BearingPedestalDepth2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_BearingPedestalDepth2ParameterCore));
                }

                return m_BearingPedestalDepth2ParameterCore;
            }
        }

        private void m_BearingPedestalDepth2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Depth 2 follows the same shared pattern and is written into every set.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingPedestalDepth2 = BearingPedestalDepth2Parameter.Value;
            }
        }

        private BParameter<IBLength> BearingPedestalDepth2Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalDepth2ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingPedestalDepth2ParameterCore;
            }
        }


        //------------
        // BearingHeight

        protected virtual BParameter<IBLength> BearingHeightParameterCore
        {
            get
            {
                if (m_bearingHeightParameterCore == null)
                {
                    m_bearingHeightParameterCore = new BParameter<IBLength>(this, "Bearings_BearingHeight", BParameterSymbol.BearingHeight, "BearingDimensions");
                    m_bearingHeightParameterCore.ValueChanged += m_bearingHeightParameterCore_ValueChanged;
                    m_bearingHeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_bearingHeightParameterCore));
                    m_bearingHeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_bearingHeightParameterCore));
                }

                return m_bearingHeightParameterCore;
            }
        }

        private void m_bearingHeightParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // The bearing height is shared by all sets, so a change updates each one.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingHeight = BearingHeightParameter.Value;
            }
        }

        private BParameter<IBLength> BearingHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BearingHeightParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingHeightParameterCore;
            }
        }

        public double BearingHeight
        {
            get
            {
                return BearingHeightParameter.Value;
            }
        }

        //------------
        // BearingDepth

        protected virtual BParameter<IBLength> BearingDepthParameterCore
        {
            get
            {
                if (m_bearingDepthParameterCore == null)
                {
                    m_bearingDepthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDepth", BParameterSymbol.BearingDepth, "BearingDimensions");
                    m_bearingDepthParameterCore.ValueChanged += m_bearingDepthParameterCore_ValueChanged;
                    m_bearingDepthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDepthParameterCore));
                    m_bearingDepthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_bearingDepthParameterCore));
                }

                return m_bearingDepthParameterCore;
            }
        }

        private void m_bearingDepthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // The bearing depth is shared by all sets, so a change updates each one.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingDepth = BearingDepthParameter.Value;
            }
        }

        private BParameter<IBLength> BearingDepthParameter
        {
            get
            {
                if (!Parameters.Contains(BearingDepthParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingDepthParameterCore;
            }
        }

        public double BearingDepth
        {
            get
            {
                return BearingDepthParameter.Value;
            }
        }

        public double BearingWidth
        {
            get
            {
                // Reads the width from the first set rather than from the parameter. Since width
                // changes are copied to every set, set 0 stands for all of them. GetBearingSets
                // creates at least one set if the list is null.
                return GetBearingSets()[0].BearingWidth;
            }
        }
        
        //------------
        // BearingWidth

        protected virtual BParameter<IBLength> BearingWidthParameterCore
        {
            get
            {
                if (m_bearingWidthParameterCore == null)
                {
                    m_bearingWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingWidth", BParameterSymbol.BearingWidth, "BearingDimensions");
                    m_bearingWidthParameterCore.ValueChanged += m_bearingWidthParameterCore_ValueChanged;
                    m_bearingWidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_bearingWidthParameterCore));
                    m_bearingWidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.Positive(m_bearingWidthParameterCore));
                }

                return m_bearingWidthParameterCore;
            }
        }

        private void m_bearingWidthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // The bearing width is copied into every set, which keeps the BearingWidth property
            // above consistent across sets.
            if (Initializing)
            {
                return;
            }

            foreach (BBearingSet b in GetBearingSets())
            {
                b.BearingWidth = BearingWidthParameter.Value;
            }

        }

        private BParameter<IBLength> BearingWidthParameter
        {
            get
            {
                if (!Parameters.Contains(BearingWidthParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingWidthParameterCore;
            }
        }




        //------------
        // NBearings1

        protected virtual BParameter<IBNumber> NBearings1ParameterCore
        {
            get
            {
                if (m_nBearings1ParameterCore == null)
                {
                    m_nBearings1ParameterCore = new BParameter<IBNumber>(this, "Bearings_NBearings1", BParameterSymbol.NBearings1, "BearingSet");
                    m_nBearings1ParameterCore.ValueChanged += m_nBearings1ParameterCore_ValueChanged;
                    // The count accepts any value from 1 to BBearingSet.MAX_NBearings, checked by
                    // NBearingsParameterStrongValidation.
                    m_nBearings1ParameterCore.AddValidationFunction(NBearingsParameterStrongValidation);
                }

                return m_nBearings1ParameterCore;
            }
        }

        /// <summary>
        /// Accepts values in the range 1 to MAX_NBearings inclusive: 0.5 fails, 1 passes, and
        /// MAX_NBearings passes. A fractional value such as 2.5 also passes, and the (int) casts in
        /// the handlers and in NBearings1 and NBearings2 truncate it to 2.
        /// </summary>
        public virtual bool NBearingsParameterStrongValidation(IBParameter param, double value)
        {
            if (value < 1.0)
            {
                return false;
            }
            else if (value > BBearingSet.MAX_NBearings)
            {
                return false;
            }
            return true;
        }

        private void m_nBearings1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Writes only to set 0. Group 1 always belongs to the first set, whether it is the
            // Center set or the Left set.
            if (Initializing)
            {
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[0].NBearings = (int)NBearings1Parameter.Value;
        }

        private BParameter<IBNumber> NBearings1Parameter
        {
            get
            {
                if (!Parameters.Contains(NBearings1ParameterCore))
                {
                    return BParameter<IBNumber>.Empty;
                }

                return NBearings1ParameterCore;
            }
        }



        //-------------
        // LeftmostBearingOffset1

        protected virtual BParameter<IBLength> LeftmostBearingOffset1ParameterCore
        {
            get
            {
                if (m_leftmostBearingOffset1ParameterCore == null)
                {
                    m_leftmostBearingOffset1ParameterCore = new BParameter<IBLength>(this, "Bearings_LeftmostBearingOffset1", BParameterSymbol.LeftmostBearingOffset1, "BearingSet");
                    m_leftmostBearingOffset1ParameterCore.ValueChanged += m_leftmostBearingOffset1ParameterCore_ValueChanged;
                    // The offsets are checked only against the maximum length, not for a positive
                    // value, so zero or negative offsets are accepted.
                    m_leftmostBearingOffset1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostBearingOffset1ParameterCore));
                }

                return m_leftmostBearingOffset1ParameterCore;
            }
        }

        private void m_leftmostBearingOffset1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                // The leftmost offset of group 1 goes to set 0 only.
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[0].LeftmostBearingOffset = LeftmostBearingOffset1Parameter.Value;
        }

        private BParameter<IBLength> LeftmostBearingOffset1Parameter
        {
            get
            {
                if (!Parameters.Contains(LeftmostBearingOffset1ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return LeftmostBearingOffset1ParameterCore;
            }
        }

        public double LeftmostBearingOffsetParameter
        {
            get
            {
                // Always returns group 1's left offset, because the left edge belongs to set 0 in
                // both the one-set and the two-set layout.
                return LeftmostBearingOffset1Parameter.Value;
            }
        }

        //-------------
        // RightmostBearingOffset1

        protected virtual BParameter<IBLength> RightmostBearingOffset1ParameterCore
        {
            get
            {
                if (m_rightmostBearingOffset1ParameterCore == null)
                {
                    m_rightmostBearingOffset1ParameterCore = new BParameter<IBLength>(this, "Bearings_RightmostBearingOffset1", BParameterSymbol.RightmostBearingOffset1, "BearingSet");
                    m_rightmostBearingOffset1ParameterCore.ValueChanged += m_rightmostBearingOffset1ParameterCore_ValueChanged;
                    m_rightmostBearingOffset1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostBearingOffset1ParameterCore));
                }

                return m_rightmostBearingOffset1ParameterCore;
            }
        }

        private void m_rightmostBearingOffset1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                // The rightmost offset of group 1 goes to set 0 only. In the two-set layout this
                // is the inner edge of the left set.
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[0].RightmostBearingOffset = RightmostBearingOffset1Parameter.Value;
        }

        private BParameter<IBLength> RightmostBearingOffset1Parameter
        {
            get
            {
                if (!Parameters.Contains(RightmostBearingOffset1ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return RightmostBearingOffset1ParameterCore;
            }
        }

        //-------------
        // BearingDistance1

        protected virtual BParameter<IBLength> BearingDistance1ParameterCore
        {
            get
            {
                if (m_bearingDistance1ParameterCore == null)
                {
                    m_bearingDistance1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDistance1", BParameterSymbol.BearingDistance1, "BearingSet");
                    // The distance is read-only here. Its value arrives only from set 0 through
                    // BearingSet_PropertyChanged and ReadParameterValues, which is why no
                    // ValueChanged handler is attached.
                    m_bearingDistance1ParameterCore.ReadOnly = true;
                    m_bearingDistance1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDistance1ParameterCore));
                }

                return m_bearingDistance1ParameterCore;
            }
        }

        private void m_bearingDistance1ParameterCore_ValueChanged(object sender, EventArgs args)
        {
        }

        private BParameter<IBLength> BearingDistance1Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingDistance1ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingDistance1ParameterCore;
            }
        }

        //-------------
        // NBearings2

        protected virtual BParameter<IBNumber> NBearings2ParameterCore
        {
            get
            {
                if (m_nBearings2ParameterCore == null)
                {
                    // The group name BearingSetRight sets these group 2 parameters apart from
                    // group 1, which GetParameters places in BearingSet or BearingSetLeft.
                    m_nBearings2ParameterCore = new BParameter<IBNumber>(this, "Bearings_NBearings2", BParameterSymbol.NBearings2, "BearingSetRight");
                    m_nBearings2ParameterCore.ValueChanged += m_nBearings2ParameterCore_ValueChanged;
                    m_nBearings2ParameterCore.AddValidationFunction(NBearingsParameterStrongValidation);
                    
                }

                return m_nBearings2ParameterCore;
            }
        }

        private void m_nBearings2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[1].NBearings = (int)NBearings2ParameterCore.Value;
        }

        private BParameter<IBNumber> NBearings2Parameter
        {
            get
            {
                if (!Parameters.Contains(NBearings2ParameterCore))
                {
                    return BParameter<IBNumber>.Empty;
                }
                return NBearings2ParameterCore;
            }
        }

        //--------------
        // LeftmostBearingOffset2

        protected virtual BParameter<IBLength> LeftmostBearingOffset2ParameterCore
        {
            get
            {
                if (m_leftmostBearingOffset2ParameterCore == null)
                {
                    m_leftmostBearingOffset2ParameterCore = new BParameter<IBLength>(this, "Bearings_LeftmostBearingOffset2", BParameterSymbol.LeftmostBearingOffset2, "BearingSetRight");
                    m_leftmostBearingOffset2ParameterCore.ValueChanged += m_leftmostBearingOffset2ParameterCore_ValueChanged;
                    m_leftmostBearingOffset2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostBearingOffset2ParameterCore));

                }

                return m_leftmostBearingOffset2ParameterCore;
            }
        }

        private void m_leftmostBearingOffset2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[1].LeftmostBearingOffset = LeftmostBearingOffset2ParameterCore.Value;
        }

        private BParameter<IBLength> LeftmostBearingOffset2Parameter
        {
            get
            {
                if (!Parameters.Contains(LeftmostBearingOffset2ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return LeftmostBearingOffset2ParameterCore;
            }
        }

        //----------
        // RightmostBearingOffset2

        protected virtual BParameter<IBLength> RightmostBearingOffset2ParameterCore
        {
            get
            {
                if (m_rightmostBearingOffset2ParameterCore == null)
                {
                    m_rightmostBearingOffset2ParameterCore = new BParameter<IBLength>(this, "Bearings_RightmostBearingOffset2", BParameterSymbol.RightmostBearingOffset2, "BearingSetRight");
                    m_rightmostBearingOffset2ParameterCore.ValueChanged += m_rightmostBearingOffset2ParameterCore_ValueChanged;
                    m_rightmostBearingOffset2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostBearingOffset2ParameterCore));

                }

                return m_rightmostBearingOffset2ParameterCore;
            }
        }

        private void m_rightmostBearingOffset2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
            {
                return;
            }

            // This is the update for
            // non Copy From First
            // it's transferring parameter number to element number
            m_BearingSets[1].RightmostBearingOffset = RightmostBearingOffset2ParameterCore.Value;
        }

        private BParameter<IBLength> RightmostBearingOffset2Parameter
        {
            get
            {
                if (!Parameters.Contains(RightmostBearingOffset2ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return RightmostBearingOffset2ParameterCore;
            }
        }

        public double RightmostBearingOffset
        {
            get
            {
                // With one set, the right edge is group 1's right offset. With two sets, it is the
                // right set's right offset from group 2. For example, if group 1 right is 0.4 and
                // group 2 right is 0.7, two sets yield 0.7.
                if (m_BearingSets.Count == 1)
                    return RightmostBearingOffset1Parameter.Value;
                return RightmostBearingOffset2Parameter.Value;
            }
        }

        //-------------
        // BearingDistance2

        protected virtual BParameter<IBLength> BearingDistance2ParameterCore
        {
            get
            {
                if (m_bearingDistance2ParameterCore == null)
                {
                    // Read-only like group 1's distance. It is filled from set 1's
                    // BearingDistance.
                    m_bearingDistance2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDistance2", BParameterSymbol.BearingDistance2, "BearingSetRight");
                    m_bearingDistance2ParameterCore.ReadOnly = true;
                    m_bearingDistance2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDistance2ParameterCore));
                }

                return m_bearingDistance2ParameterCore;
            }
        }

        private BParameter<IBLength> BearingDistance2Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingDistance2ParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }

                return BearingDistance2ParameterCore;
            }
        }

        //===================================================================

        //###################################################################
        #region Support
        //###################################################################
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stores the bearing set list under BearingSetsPropertyName, the same key that
            // OnCreating(info, context) reads back.
            BEx.Serialize(info, context, BearingSetsPropertyName, m_BearingSets);
        }

        /// <summary>
        /// Call to internally update the BElement name
        /// </summary>
        public void OnNameChangedExternal()
        {
            OnNameChanged();
        }

        /// <summary>
        /// Fires when the family name is set
        /// </summary>
        protected override void OnFamilyNameChanged()
        {
            // Pushes the new family name down to every bearing in every set before the base
            // handler runs. GetBearingSets creates the list if needed, so the null check does not
            // skip the loop.
            var bearingSets = GetBearingSets();

            if (bearingSets != null)
            {
                foreach (var bearingSet in bearingSets)
                {
                    foreach (var bearing in bearingSet.GetBearings())
                    {
                        bearing.FamilyName = this.FamilyName;
                    }
                }
            }

            base.OnFamilyNameChanged();
        }

        /// <summary>
        /// Fires when the family type name is set
        /// </summary>
        protected override void OnFamilyTypeNameChanged()
        {
            // Same propagation as for the family name, applied to the family type name.
            var bearingSets = GetBearingSets();

            if (bearingSets != null)
            {
                foreach (var bearingSet in bearingSets)
                {
                    foreach (var bearing in bearingSet.GetBearings())
                    {
                        bearing.FamilyTypeName = this.FamilyTypeName;
                    }
                }
            }

            base.OnFamilyTypeNameChanged();
        }

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
            // UpdateBearingSets first brings the restored list into line with the parent's current
            // slope, merging or splitting sets if they differ. Only then are the parameters
            // replayed into the sets.
            UpdateBearingSets();
            UpdateAllBearingSetParameters();

            // The deserialization constructor made no event subscriptions, so the parent's
            // category and property events are hooked up again here.
            Parent.CategoriesChanged += OnParentCategoriesChanged;
            Parent.PropertyChanged += Parent_PropertyChanged;
        }

        private void UpdateAllBearingSetParameters()
        {
            foreach (IBParameter param in GetParameters())
            {
                // Assigns each parameter its own value. Where the parameter raises ValueChanged on
                // assignment, the handlers above copy the restored value into the bearing sets.
                param.Value = param.Value;
            }
        }

        public override string ToString()
        {
            // Adds the parent's text, so bearings under different supports can be told apart in
            // output.
            return base.ToString() + " in object: " + Parent.ToString();
        }

        #endregion
        //###################################################################

        public override void OnDataChangedOnFirstElement(DBridgeDataChangedEventArgs e)
        {
            base.OnDataChangedOnFirstElement(e);

            // A category change on the first element triggers a new split or merge of counts and
            // offsets, but only when this element copies from the first.
            if (e.DataChangeType == DBridgeDataChangeType.Category)
            {
                if (AsIBElementWithFirst.CopyFromFirst)
                {
                    CopySpecialNBearings();
                }
            }
            else if (e.DataChangeType == DBridgeDataChangeType.Parameter)
            {
                // Only changes to the count parameters listed here reach CopySpecialNBearings.
                // Changes to offsets or dimensions on the first element do not trigger it from
                // this method.
                if (AsIBElementWithFirst.CopyFromFirst &&
                    (e.Parameter.BridgeName == "Bearings_NBearings" ||
                    e.Parameter.BridgeName == "Bearings_NBearings1" ||
                    e.Parameter.BridgeName == "Bearings_NBearings2"))
                {
                    CopySpecialNBearings();
                }
            }
        }

        /// <summary>
        /// Fires when Categories list on Parent element is changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        protected virtual void OnParentCategoriesChanged(object sender, ListChangedEventArgs e)
        {
            // The flag records whether the sets have to be rebuilt. It is set only for an added
            // slope category or a full reset of the parent's category list.
            bool hackChanged = false;
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                // adds the new category if it's slope category
                BElementCategory category = Parent.Categories[e.NewIndex];
                // Additions of other categories, and all deletions or item changes, leave the flag
                // false and do nothing here.
                if (category is BElementCategory<BElementCategory.Slope.Sub>)
                {
                    Update(category);
                    hackChanged = category is BElementCategory<BElementCategory.Slope.Sub>;
                }
            }
            else if (e.ListChangedType == ListChangedType.Reset)
            {
                // A reset can replace any category, so both the pedestal-width and the slope
                // categories are reapplied from the parent.
                Update(Parent.Categories.Find(typeof(BElementCategory<BElementCategory.BearingPedestal.Width>)));
                Update(Parent.Categories.Find(typeof(BElementCategory<BElementCategory.Slope.Sub>)));

                hackChanged = true;
            }


            if (hackChanged)
            {
                // RefreshBearings reshapes the sets to the new slope. ReadParameterValues then
                // reloads the parameters from the reshaped sets, group 2 included if a second set
                // now exists.
                RefreshBearings();
                ReadParameterValues();
            }
        }

        /// <summary>
        /// Fires when data on this element is copied from first
        /// </summary>
        protected override void OnCopyingDataFromFirst()
        {
            // Every category of the first element is applied, except those whose
            // ElementCategoryType equals that of Slope.Sub.NoSlope.
            foreach (BElementCategory category in AsIBElementWithFirst.FirstElement.ThisElement.Categories)
            {
                if (!category.ElementCategoryType.Equals(BElementCategory.Slope.Sub.NoSlope.ElementCategoryType))
                {
                    Update(category);
                }
            }

            // CopySpecialNBearings runs last, so its split or merge of counts and offsets
            // overrides the plain values that CopyParametersFromFirst has just copied.
            CopyFamilyNameFromFirst();
            CopyParametersFromFirst();
            CopySpecialNBearings();
        }

        public void RefreshBearings()
        {
            // UpdateBearingSets reshapes the list to match the parent's slope. ClearParameters is
            // called after it, and, when this element copies from the first, the counts and
            // offsets are recomputed from the first element.
            UpdateBearingSets();
            ClearParameters();
            if (AsIBElementWithFirst.CopyFromFirst)
            {
                CopySpecialNBearings();
            }
        }

        protected override void OnFirstElementSetting(IBElementWithFirst value)
        {
            // Runs before the first element is replaced. It removes the handler from the current
            // first element's parent so that only one first element's parent is listened to.
            base.OnFirstElementSetting(value);

            if (AsIBElementWithFirst.FirstElement != null)
            {
                BElement thisElement = AsIBElementWithFirst.FirstElement.ThisElement;

                if (thisElement is BElementChild<BSupportWithBearings>)
                {
                    ((BElementChild<BSupportWithBearings>)thisElement).Parent.CategoriesChanged -= OnParentCategoriesChangedDelegate;
                }
            }
        }

        protected override void OnFirstElementSet()
        {
            // Runs after the first element is assigned, and subscribes the stored delegate to the
            // new first element's parent category list.
            base.OnFirstElementSet();

            if (AsIBElementWithFirst.FirstElement != null)
            {
                BElement thisElement = AsIBElementWithFirst.FirstElement.ThisElement;

                if (thisElement is BElementChild<BSupportWithBearings>)
                {
                    ((BElementChild<BSupportWithBearings>)thisElement).Parent.CategoriesChanged += OnParentCategoriesChangedDelegate;
                }
            }
        }

        protected virtual void OnFirstParentCategoriesChanged(object sender, ListChangedEventArgs e)
        {
            // Deleted items and negative indices are skipped, because the index would not point at
            // a category that is still present in the list.
            if (e.ListChangedType == ListChangedType.ItemDeleted || e.NewIndex < 0)
            {
                return;
            }

            BElementCategory categoryChanged = (AsIBElementWithFirst.FirstElement as BBearings).Parent.Categories[e.NewIndex];

            bool newCategoryInFirstBearings = false;

            // The change is applied only if this element's parent, and then this element itself,
            // already hold a category of the same ElementCategoryType.
            foreach (BElementCategory category in this.Parent.Categories)
            {
                if (category.ElementCategoryType.Equals(categoryChanged.ElementCategoryType))
                {
                    newCategoryInFirstBearings = true;
                }
            }

            if (newCategoryInFirstBearings)
            {
                bool newCategoryInThisBearings = false;

                foreach (BElementCategory category in this.Categories)
                {
                    if (category.ElementCategoryType.Equals(categoryChanged.ElementCategoryType))
                    {
                        newCategoryInThisBearings = true;
                    }
                }

                if (newCategoryInThisBearings)
                {
                    // The category applied comes from this element's own parent at the index
                    // reported for the first element's parent, so both parents' lists are expected
                    // to line up by index.
                    this.Update(this.Parent.Categories[e.NewIndex]);
                    if (AsIBElementWithFirst.CopyFromFirst)
                    {
                        CopySpecialNBearings();
                    }
                }
            }
        }

        /// <summary>
        /// Splits a count between the two sets in proportion to the usable road widths on each
        /// side. These widths are the road widths minus this element's current group 1 offsets,
        /// clamped at zero. half1 receives the right-side share and half2 the left-side share. Each
        /// half ends at least 1, so an input of 1 yields 1 and 1 (a total of 2).
        /// </summary>
        private void CalculateHalfsNBearings(int inNBearings, out int half1, out int half2)
        {
            double lwidth = Parent.GetRoadLeftWidth(this) - LeftmostBearingOffset1Parameter.Value;
            double rwidth = Parent.GetRoadRightWidth(this) - RightmostBearingOffset1Parameter.Value;

            // rwidth should basically never be negative
            if (lwidth < 0)
            {
                lwidth = 0;
            }

            if (rwidth < 0)
            {
                rwidth = 0;
            }

            // The ratio is left width over right width. When the right width is 0, the ratio is 0,
            // so every bearing first goes to the left share and the minimum-of-one rule then moves
            // one back.
            double ratio;
            if (rwidth != 0)
                ratio = lwidth / rwidth;
            else
                ratio = 0;

            // Math.Round uses round-half-to-even. Example: n=5, left road 6, right road 4, both
            // offsets 1. Then l=5, r=3, ratio 1.667, and 5/2.667=1.875 rounds to 2, so leftHalf=2,
            // rightHalf=3, half1=3 and half2=2. With ratio 1 and n=3, 1.5 rounds to 2.
            int leftHalf = (int)Math.Round(inNBearings / (1 + ratio));
            int rightHalf = inNBearings - leftHalf; // if there are an odd number of elements there will be one less element in left set.

            half1 = rightHalf;
            half2 = leftHalf;

            // Keeps each half at least 1 by taking one from the other half when it has more than
            // 1. Example: n=4 with rwidth 0 gives half1=0 and half2=4, which becomes half1=1 and
            // half2=3.
            if (half1 == 0)
            {
                half1++;
                if (half2 > 1)
                {
                    half2--;
                }
            }
            if (half2 == 0)
            {
                half2++;
                if (half1 > 1)
                {
                    half1--;
                }
            }
        }

        /// <summary>
        /// Adjusts this element's counts and offsets to the first element's slope setup. The first
        /// two-slopes support split into this two-slopes element is handled by proportional
        /// splitting; two slopes into fewer is handled by summing; and when both have two slopes,
        /// all four values are copied. When neither has two slopes, nothing is changed here.
        /// </summary>
        protected virtual void CopySpecialNBearings()
        {
            if (AsIBElementWithFirst.FirstElement == null)
            {
                return;
            }
            // The cast assumes the first element is a BBearings; the first element's group values
            // and set geometry are read from it below.
            BBearings first = (BBearings)AsIBElementWithFirst.FirstElement.ThisElement;

            BSupport firstSupport = first.Parent;
            BSupport thisSupport = this.Parent;
            if (thisSupport.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                if (firstSupport.Categories.Contains(BElementCategory.Slope.Sub.OneSlope) ||
                    firstSupport.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                {
                    int half1, half2;
                    // The first element has a single set, so its group 1 count is the whole count
                    // to divide between the left and right groups.
                    CalculateHalfsNBearings(first.NBearings1, out half1, out half2);

                    NBearings1 = half1;
                    NBearings2 = half2;

                    // Set valueS
                    double leftmostBearingOffsetValue = first.LeftmostBearingOffset1Parameter.Value;
                    double rightmostBearingOffsetvalue = first.RightmostBearingOffset1Parameter.Value;

                    // The inner edges are half of the first set's BearingDistance, or half its
                    // pedestal width when the distance is 0. For example, a distance of 2.0 gives
                    // 1.0 on each side of the split, and a distance of 0 with a pedestal width of
                    // 3.0 gives 1.5.
                    RightmostBearingOffset1Parameter.Value =
                            (first.GetBearingSets()[0].BearingDistance == 0) ? first.GetBearingSets()[0].BearingPedestalWidth / 2
                            : first.GetBearingSets()[0].BearingDistance / 2;

                    LeftmostBearingOffset1Parameter.Value = leftmostBearingOffsetValue;

                    RightmostBearingOffset2Parameter.Value = rightmostBearingOffsetvalue;
                    
                    LeftmostBearingOffset2Parameter.Value =
                            (first.GetBearingSets()[0].BearingDistance == 0) ? first.GetBearingSets()[0].BearingPedestalWidth / 2
                            : first.GetBearingSets()[0].BearingDistance / 2;
                }
            }
            if (thisSupport.Categories.Contains(BElementCategory.Slope.Sub.NoSlope) ||
                thisSupport.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
            {
                if (firstSupport.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                {
                    // Adds both groups of the first element into one count. The NBearings1 setter
                    // caps the sum at MAX_NBearings. The outer offsets are the first element's
                    // left offset of group 1 and right offset of group 2.
                    NBearings1 = first.NBearings1 + first.NBearings2;

                    // Set valueS
                    double leftmostBearingOffsetValue = first.LeftmostBearingOffset1Parameter.Value;
                    double rightmostBearingOffsetvalue = first.RightmostBearingOffset2Parameter.Value;
                    
                    LeftmostBearingOffset1Parameter.Value = leftmostBearingOffsetValue;
                    RightmostBearingOffset1Parameter.Value = rightmostBearingOffsetvalue;
                }
            }
            if (thisSupport.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes) &&
                firstSupport.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {

                // Both supports have two slopes, so the counts and all four offsets are copied
                // directly, with no splitting.
                NBearings1 = first.NBearings1;
                NBearings2 = first.NBearings2;

                LeftmostBearingOffset1Parameter.Value = first.LeftmostBearingOffset1Parameter.Value;
                RightmostBearingOffset1Parameter.Value = first.RightmostBearingOffset1Parameter.Value;
                LeftmostBearingOffset2Parameter.Value = first.LeftmostBearingOffset2Parameter.Value;
                RightmostBearingOffset2Parameter.Value = first.RightmostBearingOffset2Parameter.Value;
            }
        }

        /// <summary>
        /// Returns a list of this element's parameters     
        /// </summary>
        /// <returns>IEnumerable of parameters.</returns>
        public override IEnumerable<IBParameter> GetParameters()
        {
            // The pedestal and bearing dimensions are always listed. The group 1 parameters follow
            // them, and group 2 is listed only when this element's own Categories hold TwoSlopes.
            yield return BearingPedestalWidthParameterCore;
            yield return BearingPedestalDepth1ParameterCore;
            yield return BearingPedestalDepth2ParameterCore;
            yield return BearingPedestalMinHeightParameterCore;
            yield return BearingWidthParameterCore;
            yield return BearingDepthParameterCore;
            yield return BearingHeightParameterCore;

            // Enumerating this method also renames group 1's display group: BearingSetLeft beside
            // a right group, BearingSet when it is the only group. The name follows the slope at
            // each enumeration.
            if(Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                NBearings1ParameterCore.GroupName = "BearingSetLeft";
                LeftmostBearingOffset1ParameterCore.GroupName = "BearingSetLeft";
                RightmostBearingOffset1ParameterCore.GroupName = "BearingSetLeft";
                BearingDistance1ParameterCore.GroupName = "BearingSetLeft";
            }
            else
            {
                NBearings1ParameterCore.GroupName = "BearingSet";
                LeftmostBearingOffset1ParameterCore.GroupName = "BearingSet";
                RightmostBearingOffset1ParameterCore.GroupName = "BearingSet";
                BearingDistance1ParameterCore.GroupName = "BearingSet";
            }

            yield return NBearings1ParameterCore;
            yield return LeftmostBearingOffset1ParameterCore;
            yield return RightmostBearingOffset1ParameterCore;
            yield return BearingDistance1ParameterCore;

            if (Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                yield return NBearings2ParameterCore;
                
                yield return LeftmostBearingOffset2ParameterCore;
                yield return RightmostBearingOffset2ParameterCore;
                yield return BearingDistance2ParameterCore;
            }
        }

        /// <summary>
        /// Gets child elements to be saved
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<BElement> GetElements()
        {
            foreach (BElement element in base.GetElements())
            {
                // Base elements come first, then the bearing sets, so the sets are included in
                // what is saved. GetBearingSets may create them on the way.
                yield return element;
            }

            foreach (BElement element in GetBearingSets())
            {
                yield return element;
            }
        }
        //-------------------------------------------------------------------

        private void ReadParameterValues(int bsNumber)
        {
            // Index 0 loads the shared dimensions and group 1 from set 0. Index 1 loads only group
            // 2 from set 1. Any other index changes nothing.
            if (bsNumber == 0)
            {
                BBearingSet set = m_BearingSets[0];

                BearingPedestalWidthParameter.Value = set.BearingPedestalWidth;
                BearingPedestalMinHeightParameter.Value = set.BearingPedestalMinHeight;
                BearingPedestalDepth1Parameter.Value = set.BearingPedestalDepth1;
                BearingPedestalDepth2Parameter.Value = set.BearingPedestalDepth2;
                BearingHeightParameter.Value = set.BearingHeight;
                BearingWidthParameter.Value = set.BearingWidth;
                BearingDepthParameter.Value = set.BearingDepth;

                NBearings1Parameter.Value = set.NBearings;
                LeftmostBearingOffset1Parameter.Value = set.LeftmostBearingOffset;
                RightmostBearingOffset1Parameter.Value = set.RightmostBearingOffset;
                BearingDistance1Parameter.Value = set.BearingDistance;
            }
            if (bsNumber == 1)
            {
                BBearingSet set1 = m_BearingSets[1];

                NBearings2Parameter.Value = set1.NBearings;
                LeftmostBearingOffset2Parameter.Value = set1.LeftmostBearingOffset;
                RightmostBearingOffset2Parameter.Value = set1.RightmostBearingOffset;
                BearingDistance2Parameter.Value = set1.BearingDistance;
            }
        }

        public void ReadParameterValues()
        {
            List<BBearingSet> list = m_BearingSets;
            // Set 0 must exist and be non-null before anything is read, and set 1 is read only
            // when the list holds a second non-null entry.
            if (list.Count > 0 && list[0] != null)
            {
                ReadParameterValues(0);
                if (m_BearingSets.Count > 1 && list.Count > 1 && list[1] != null)
                {
                    ReadParameterValues(1);
                }
            }
        }

        /// <summary>
        /// Copies this element's Station to the sets. With NoSlope only set 0 is updated; with
        /// TwoSlopes both sets are updated; with any other slope category no set is touched.
        /// </summary>
        protected virtual void CalculateBearingProperties()
        {
            // group 1
            if (Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
            {
                if (m_BearingSets[0] != null)
                    m_BearingSets[0].Station = Station;
                return;
            }

            else if(Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))

            {
                // group 1
                if (m_BearingSets[0] != null)
                    m_BearingSets[0].Station = Station;

                // group 2
                if (m_BearingSets[1] != null)
                    m_BearingSets[1].Station = Station;
            }
        }
 
        /// <summary>
        /// Update bearing collection
        /// </summary>
        public void UpdateBearingSets()
        {
            // in 2 case
            if (Parent.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                // First creation with two slopes: a Left set and a Right set are built from the
                // parent and subscribed for distance changes. The parameters are filled later by
                // the caller's ReadParameterValues.
                if (m_BearingSets == null)
                {
                    m_BearingSets = new List<BBearingSet>();

                    BBearingSet bs1 = new BBearingSet(Parent, BElementSide.Left);
                    m_BearingSets.Add(bs1);

                    BBearingSet bs2 = new BBearingSet(Parent, BElementSide.Right);
                    m_BearingSets.Add(bs2);
                    bs1.PropertyChanged += BearingSet_PropertyChanged;
                    bs2.PropertyChanged += BearingSet_PropertyChanged;
                }
                else if (m_BearingSets.Count != 2)
                {
                    // remember our number of bearings and bearing offsets, for when we convert the bearing sets.
                    int nBearings = m_BearingSets[0].NBearings;
                    // Converts one set into two. The count is split with CalculateHalfsNBearings,
                    // and the outer edges keep set 0's left and right offsets. Each inner edge is
                    // half the distance, or half the pedestal width when the distance is 0.
                    // Example: left 0.5, right 0.7, distance 3 gives set 0 (0.5, 1.5) and set 1
                    // (1.5, 0.7).
                    int half1, half2;
                    CalculateHalfsNBearings(nBearings, out half1, out half2);

                    double leftOffSet = m_BearingSets[0].LeftmostBearingOffset;

                    double rightOffSet = (m_BearingSets[0].BearingDistance == 0) ? m_BearingSets[0].BearingPedestalWidth / 2 : m_BearingSets[0].BearingDistance / 2;

                    double secondLeftOffSet = (m_BearingSets[0].BearingDistance == 0) ? m_BearingSets[0].BearingPedestalWidth / 2 : m_BearingSets[0].BearingDistance / 2;

                    double secondRightOffSet = m_BearingSets[0].RightmostBearingOffset;

                    // The existing single set becomes the left set, and a new right set is added
                    // after it at index 1, which is where group 2 handlers expect it.
                    m_BearingSets[0].Side = BElementSide.Left;

                    // the center becomes the left.
                    // if m_BearingSets.Count == 1.
                    // we go from NoSlope or OneSlope to TwoSlopes.
                    BBearingSet bs2 = new BBearingSet(Parent, BElementSide.Right);
                    bs2.PropertyChanged += BearingSet_PropertyChanged;
                    m_BearingSets.Add(bs2);
                    
                    // The new set takes the shared dimensions from the current parameters, so it
                    // matches set 0 without waiting for a parameter change.
                    bs2.BearingWidth = BearingWidthParameter.Value;
                    bs2.BearingHeight = BearingHeightParameter.Value;
                    bs2.BearingDepth = BearingDepthParameter.Value;
                    bs2.BearingPedestalWidth = BearingPedestalWidthParameter.Value;
                    bs2.BearingPedestalMinHeight = BearingPedestalMinHeightParameter.Value;
                    bs2.BearingPedestalDepth1 = BearingPedestalDepth1Parameter.Value;
                    bs2.BearingPedestalDepth2 = BearingPedestalDepth2Parameter.Value;

                    // because now we have two parameter groups.
                    bool isFirst = AsIBElementWithFirst.IsFirst;
                    // The previous IsFirst value is saved and restored after the writes. The block
                    // in between must complete for IsFirst to get its old value back.
                    AsIBElementWithFirst.IsFirst = false;
                    {
                        // Writing through NBearings1 and the offset parameters lets their
                        // ValueChanged handlers carry the values into set 0 and set 1, unless
                        // Initializing is set.
                        NBearings1 = half1;
                        LeftmostBearingOffset1Parameter.Value = leftOffSet;
                        RightmostBearingOffset1Parameter.Value = rightOffSet;

                        NBearings2 = bs2.NBearings;
                        NBearings2 = half2;
                        LeftmostBearingOffset2Parameter.Value = secondLeftOffSet;
                        RightmostBearingOffset2Parameter.Value = secondRightOffSet;
                    }
                    AsIBElementWithFirst.IsFirst = isFirst;
                }
            }
            // Categories isn't 2 case
            else
            {
                // First creation without two slopes builds one Center set and loads the parameters
                // from it right away. The early return skips the Side assignment at the end.
                if (m_BearingSets == null)
                {
                    m_BearingSets = new List<BBearingSet>();

                    BBearingSet bs = new BBearingSet(Parent, BElementSide.Center);
                    m_BearingSets.Add(bs);
                    bs.PropertyChanged += BearingSet_PropertyChanged;

                    ReadParameterValues();
                    return;
                }
                else if (m_BearingSets.Count == 2)
                {
                    // Merges two sets into one. The counts are added and capped at MAX_NBearings,
                    // the left offset comes from the left set and the right offset from the right
                    // set, and then the right set is removed. Example: 3 and 4 bearings become 7,
                    // unless 7 exceeds MAX_NBearings.
                    int totalNBearings = m_BearingSets[0].NBearings + m_BearingSets[1].NBearings;
                    if (totalNBearings > BBearingSet.MAX_NBearings)
                    {
                        totalNBearings = BBearingSet.MAX_NBearings;
                    }
                    double leftOffSet = m_BearingSets[0].LeftmostBearingOffset;
                    double rightOffSet = m_BearingSets[1].RightmostBearingOffset;

                    m_BearingSets.Remove(m_BearingSets[1]);
                    m_BearingSets[0].NBearings = totalNBearings;
                    m_BearingSets[0].LeftmostBearingOffset = leftOffSet;
                    m_BearingSets[0].RightmostBearingOffset = rightOffSet;
                }
                // Reached when the list was already present (a single set, or two sets just
                // merged), so the remaining set is marked Center in both cases.
                m_BearingSets[0].Side = BElementSide.Center;
            }
        }


        private void BearingSet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This code ensures that changing Bearing Distance will update the parameter
            // values with the actual BearingSet number

            if (sender.Equals(m_BearingSets[0]) && e.PropertyName == "Bearings_BearingDistance")
            {
                // Reacts only to the Bearings_BearingDistance property. The sender is matched
                // against the set at each index, so set 0 feeds group 1's read-only distance and
                // set 1 feeds group 2's.
                BearingDistance1Parameter.Value = m_BearingSets[0].BearingDistance;
            }

            if (m_BearingSets.Count == 2 && sender.Equals(m_BearingSets[1]) && e.PropertyName == "Bearings_BearingDistance")
            {
                BearingDistance2Parameter.Value = m_BearingSets[1].BearingDistance;
            }
        }

        public object ValidationRules { get; set; }

        /// <summary>
        /// Returns a read-only view over the live list. Callers see later changes to it but cannot
        /// add or remove sets. A null list is built and loaded into the parameters first.
        /// </summary>
        public ReadOnlyCollection<BBearingSet> GetBearingSets()
        {
            if (m_BearingSets == null)
            {
                UpdateBearingSets();
                ReadParameterValues();
            }
            return m_BearingSets.AsReadOnly();
        }

        public override string Name
        {
            get
            {
                // The name is the parent's name followed by a localized bearings label, so it
                // changes whenever the parent is renamed.
                return Parent.Name + ", " + Strings.Bridge.ElementName_BBearings;
            }
        }

        // Existing Support Element-based properties

        public double BearingPedestalDepth1
        {
            get
            {
                return BearingPedestalDepth1Parameter.Value;
            }
        }

        public double BearingPedestalDepth2
        {
            get
            {
                return BearingPedestalDepth2Parameter.Value;
            }
        }

        public int NBearings1
        {
            get
            {
                // The (int) cast truncates any fractional parameter value.
                return (int)NBearings1Parameter.Value;
            }
            set
            {
                // Values above MAX_NBearings are clamped to it. Values below 1 are passed to the
                // parameter unchanged, where NBearingsParameterStrongValidation judges them.
                if(value > BBearingSet.MAX_NBearings)
                {
                    NBearings1Parameter.Value = BBearingSet.MAX_NBearings;
                    return;
                }
                NBearings1Parameter.Value = value;
            }
        }

        public int NBearings2
        {
            get
            {
                return (int)NBearings2Parameter.Value;
            }
            set
            {
                // The same clamp to MAX_NBearings applies to group 2's count.
                if (value > BBearingSet.MAX_NBearings)
                {
                    NBearings2Parameter.Value = BBearingSet.MAX_NBearings;
                    return;
                }
                NBearings2Parameter.Value = value;
            }
        }

        public int NBearings
        {
            get
            {
                // With one set the total is group 1's count. With two it is the sum, for example 3
                // on the left and 4 on the right give 7.
                if (m_BearingSets.Count == 1)
                {
                    return NBearings1;
                }
                return NBearings1 + NBearings2;

            }
        }

        //-------------------------------------------------------------------

        //###################################################################
        // BElementChild overrides
        #region BElementChild
        //###################################################################
        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                // Turns on the first-element link that CopySpecialNBearings,
                // OnCopyingDataFromFirst and the first-parent category handler depend on.
                return true;
            }
        }

        public override bool IsCollection
        {
            get
            {
                return false;
            }
        }
        #endregion
        //###################################################################

        #region BridgeElements Read Only
        //###################################################################

        protected override IBElementRevit NewRevit()
        {
            // Supplies the nested BBearingsRevit, which holds the family path handling for these
            // bearings.
            return new BBearingsRevit(this);
        }
        //###################################################################
        #endregion
        //-------------------------------------------------------------------

        //###################################################################
        #region Revit
        //###################################################################
        protected class BBearingsRevit : BElementRevit<BBearings>
        {
            #region Properties and Variables
            /// <summary>
            /// The default family directory is the shared Bearing path. UpdateDefaultFamilyPaths
            /// assigns it to DefaultBothCore.
            /// </summary>
            BDefaultPathRevit _familyFilesDirectory = BDefaultPathsRevit.Bearing;
            #endregion

            #region BBearingRevit

            public BBearingsRevit(BBearings bearings)
                : base(bearings)
            {
            }
            #endregion

            protected override void UpdateDefaultFamilyPaths()
            {
                DefaultBothCore = _familyFilesDirectory;
            }

            public override void RefreshFromFamily()
            {
                // Family refreshes are skipped while the owning element is Initializing, so
                // loading does not trigger a refresh.
                if (!Element.Initializing)
                {
                    base.RefreshFromFamily();
                }
            }

        }
        #endregion
        //###################################################################
    }

}
