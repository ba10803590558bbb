/*
 * Manages the bearing pedestals standing on one support. It creates each new BBearingPedestal2
 * with its index and exposes width, minimum height and two depths as lazily built parameters. It
 * derives every pedestal's corner heights from the road cross-section slopes. Changing the width
 * or minimum height reruns CalculateBearingPedestals, which on two-slope supports splits the
 * pedestals between left and right through CalculateHalfsNBearings and passes each one to
 * SetHeightsLeftSide or SetHeightsRightSide. Changing Side recomputes the element distance
 * instead. The depths are only stored and seeded from the first element; they trigger no
 * recalculation.
 */
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using static REX.Bridges.Common.Resources.Strings.BParameterSymbol;
using static REX.Bridges.Common.Resources.Strings.Bridge;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Contains collection of <see cref="BBearingPedestal2"/>.
    /// </summary>
    [Serializable]
    public class BBearingPedestalSet : BOnSupportElementSet<BBearingPedestal2>
    {
        #region Construction

        public BBearingPedestalSet(BSupport support, BElementSide roadSide, int initialNumberOfElements, double offsetFromSupportStation) :
            base(support, initialNumberOfElements, offsetFromSupportStation)
        {
            // Labels are assigned before any value is set, so the inherited offset and distance
            // parameters show pedestal wording; the deserialization constructor repeats this call.
            SetParameterTexts();
            BearingPedestalMinHeight = BDefaultValue.Bridge.BBearingSet.DefaultBearingPedestalMinHeight;
            Side = roadSide;

            // These default offsets are later subtracted from the road widths in
            // CalculateHalfsNBearings, so they shift how many pedestals count as left or right.
            LeftmostElementOffset = BDefaultValue.Bridge.BBearingSet.DefaultLeftmostBearingOffset;
            RightmostElementOffset = BDefaultValue.Bridge.BBearingSet.DefaultRightmostBearingOffset;
        }

        private void SetParameterTexts()
        {
            LeftElementOffsetParameter.Text = BParameterName_LeftBearingPedestalOffset;
            RightElementOffsetParameter.Text = BParameterName_RightBearingPedestalOffset;
            ElementDistanceParameter.Text = BParameterName_BearingPedestalDistance;
            ElementDistanceParameter.Symbol = BParameterSymbol.BearingDistance1;
        }

        protected override void SetParameterValuesFromFirstElement(BBearingPedestal2 firstElement)
        {
            // The set keeps one total width, the sum of the first pedestal's two widths (0.4 and
            // 0.6 give 1.0); CalculateBearingPedestals multiplies this total by the slope
            // tangents.
            BearingPedestalWidth = firstElement.Width1 + firstElement.Width2;
            BearingPedestalDepth1 = firstElement.Depth1;
            BearingPedestalDepth2 = firstElement.Depth2;
        }

        #endregion

        #region Deserialization

        /// <summary>
        /// Only the parameter labels are reapplied after the base has restored its state, matching
        /// the first step of the main constructor.
        /// </summary>
        public BBearingPedestalSet(SerializationInfo info, StreamingContext context) : base(info, context) => SetParameterTexts();

        /// <summary>
        /// The serialization info and context are not read here; only the parameterless base
        /// OnCreated runs.
        /// </summary>
        protected override void OnCreated(SerializationInfo info, StreamingContext context) => base.OnCreated();


        #endregion Deserialization

        #region Element creation

        /// <summary>
        /// The index passed is the current count, which is the slot the new pedestal takes at the
        /// end of Elements.
        /// </summary>
        protected override void OnAddingNewElement(object sender, AddingNewEventArgs e) => e.NewObject = new BBearingPedestal2(Bridge, Support, Elements.Count);

        #endregion Element creation

        #region Geometry
        /// <summary>
        /// Count parameter with key "Bearings_NBearings" and the NBearings symbol, grouped under
        /// "Dimensions" with the other pedestal sizes.
        /// </summary>
        protected override BParameter<IBNumber> GetNOfElementsParameterCore() =>
            new BParameter<IBNumber>(this, "Bearings_NBearings", NBearings, "Dimensions");

        /// <summary>
        /// Identifies a new value proposal whether is valid
        /// </summary>
        /// <returns>True if the number of element is greater or equal to 1</returns>
        protected override bool OnNElementsChanging(int newValue, int oldValue)
        {
            // Zero and negative counts are refused, so the set keeps at least one pedestal.
            return newValue >= 1;
        }
        #endregion Geometry

        #region Parameters

        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            // Base parameters come first, then this set's four pedestal parameters in a fixed
            // order.
            foreach (IBParameter p in base.OnGetParameters())
            {
                yield return p;
            }

            yield return BearingPedestalWidthParameterCore;
            yield return BearingPedestalMinHeightParameterCore;
            yield return BearingPedestalDepth1ParameterCore;
            yield return BearingPedestalDepth2ParameterCore;
        }

        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);
            switch (propertyName)
            {
                // Only a Side change triggers extra work here, recomputing spacing through the
                // base CalculateElementDistance; every other name only reaches the base
                // notification.
                case nameof(Side):
                    CalculateElementDistance();
                    break;
            }
        }

        BParameter<IBLength> BearingPedestalWidthParameterCore
        {
            get
            {
                // Built on first access and then reused, so the ValueChanged handler is attached
                // once.
                if (m_BearingPedestalWidthParameterCore == null)
                {
                    m_BearingPedestalWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth", BParameterSymbol.BearingPedestalWidth,
                        "Dimensions");
                    // Width feeds the slope height terms, so any change recomputes all pedestal
                    // heights.
                    m_BearingPedestalWidthParameterCore.ValueChanged += m_BearingPedestalWidthParameterCore_ValueChanged;
                    m_BearingPedestalWidthParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalWidthParameterCore));
                }
                return m_BearingPedestalWidthParameterCore;
            }
        }
        private void m_BearingPedestalWidthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            // Recalculates with the discarded central height; only the pedestal corner heights are
            // updated.
            CalculateBearingPedestals();
        }

        /// <summary>
        /// The real parameter is used only while it is listed in Parameters; otherwise
        /// BearingPedestalWidth reads and writes BParameter&lt;IBLength&gt;.Empty instead.
        /// </summary>
        BParameter<IBLength> BearingPedestalWidthParameter => Parameters.Contains(BearingPedestalWidthParameterCore) ? BearingPedestalWidthParameterCore : BParameter<IBLength>.Empty;

        BParameter<IBLength> BearingPedestalMinHeightParameterCore
        {
            get
            {
                if (m_BearingPedestalMinHeightParameterCore == null)
                {
                    m_BearingPedestalMinHeightParameterCore = new BParameter<IBLength>(this, "Bearings_MinBearingPedestalHeight",
                        BParameterSymbol.MinBearingPedestalHeight, "Dimensions");
                    // Minimum height is the base of every corner height, so a change recomputes
                    // the pedestals.
                    m_BearingPedestalMinHeightParameterCore.ValueChanged += m_BearingPedestalMinHeightParameterCore_ValueChanged;
                    m_BearingPedestalMinHeightParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalMinHeightParameterCore));
                }

                return m_BearingPedestalMinHeightParameterCore;
            }
        }
        private void m_BearingPedestalMinHeightParameterCore_ValueChanged(object sender, EventArgs e)
        {
            CalculateBearingPedestals();
        }

        BParameter<IBLength> BearingPedestalMinHeightParameter => Parameters.Contains(BearingPedestalMinHeightParameterCore) ? BearingPedestalMinHeightParameterCore : BParameter<IBLength>.Empty;

        BParameter<IBLength> BearingPedestalDepth1ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth1ParameterCore == null)
                {
                    // Depth parameters get validation but no ValueChanged handler, so editing them
                    // leaves heights unchanged.
                    m_BearingPedestalDepth1ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth1",
                        BParameterSymbol.BearingPedestalDepth1, "Dimensions");
                    m_BearingPedestalDepth1ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth1ParameterCore));

                }
                return m_BearingPedestalDepth1ParameterCore;
            }
        }

        BParameter<IBLength> BearingPedestalDepth1Parameter => Parameters.Contains(BearingPedestalDepth1ParameterCore) ? BearingPedestalDepth1ParameterCore : BParameter<IBLength>.Empty;

        BParameter<IBLength> BearingPedestalDepth2ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth2ParameterCore == null)
                {
                    m_BearingPedestalDepth2ParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalDepth2",
                        BParameterSymbol.BearingPedestalDepth2, "Dimensions");
                    m_BearingPedestalDepth2ParameterCore.AddValidationFunction(
                        BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth2ParameterCore));
                }
                return m_BearingPedestalDepth2ParameterCore;
            }
        }

        BParameter<IBLength> BearingPedestalDepth2Parameter => Parameters.Contains(BearingPedestalDepth2ParameterCore) ? BearingPedestalDepth2ParameterCore : BParameter<IBLength>.Empty;

        #endregion Parameters

        #region Protected properties
        protected override string ElementSetName => ElementName_BBearingPedestalSet;
        #endregion Protected properties

        #region Public methods
        /// <summary>
        /// Convenience overload for callers that do not need the central height.
        /// </summary>
        public void CalculateBearingPedestals() => CalculateBearingPedestals(out double centralHeight);

        /// <summary>
        /// Determines bearing pedestals attributes
        /// </summary>
        /// <remarks>This functions determines the bearing pedestals' heights on the left and on the right side of the bridge on the basis of 
        /// <para>(1) their height </para> 
        /// <para>(2) the bridge cross slopes. </para>
        /// <para>The variable leftSide / rightSide relates to the left and to the right slope element.
        /// If no slope is present, the variable centralHeight is a measure for the bridge height</para>
        /// </remarks>
        public void CalculateBearingPedestals(out double centralHeight)
        {
            // The road section is taken at this set's station and skew angle; its slope angles
            // feed the tangents below, while the helper methods test the sign of the CrossSection
            // angles.
            BCrossSection roadCrossSection = Bridge.RoadWrapper.GetCrossSection(Station, SkewAngle);

            // With no support, or a support without the two-slope category, only this minimum
            // height is returned and no pedestal height is touched.
            centralHeight = BearingPedestalMinHeight;

            if (Support == null)
            {
                return;
            }

            if (Support.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                // True when the left slope is the steeper one, judged by absolute angle.
                bool altBschungLeft = Math.Abs(roadCrossSection.AngleLeft) > Math.Abs(roadCrossSection.AngleRight);

                // Rise across the full pedestal width for each slope; Math.Tan takes radians, so
                // width 1.0 with angles 0.04 and 0.02 gives about 0.04 and 0.02.
                double leftSideVariationHeight = BearingPedestalWidth * Math.Tan(Math.Abs(roadCrossSection.AngleLeft));
                double rightSideVariationHeight = BearingPedestalWidth * Math.Tan(Math.Abs(roadCrossSection.AngleRight));
                // Half the gap between the steeper and shallower rise: with 0.04 and 0.02 this is
                // 0.01.
                double differenceHeight = ((altBschungLeft ? leftSideVariationHeight : rightSideVariationHeight) - (altBschungLeft ? rightSideVariationHeight : leftSideVariationHeight)) / 2;

                // Central height is the minimum plus half the steeper rise, here min + 0.02.
                centralHeight += ((altBschungLeft ? leftSideVariationHeight : rightSideVariationHeight) / 2);

                // The shallower side's rise is lifted by the half-gap (0.02 becomes 0.03). Its
                // edges then end at min + 0.01 and min + 0.03, so every pedestal averages the
                // central height, and the steeper side's low edge sits exactly at the minimum.
                if (altBschungLeft)
                {
                    rightSideVariationHeight += differenceHeight;
                }
                else
                {
                    leftSideVariationHeight += differenceHeight;
                }

                int iElementCounter = 0;
                int nBearingSide2, nBearingSide1;
                // The first out value (the left share) lands in nBearingSide2, which the loop uses
                // as the count of left-side pedestals.
                CalculateHalfsNBearings(NOfElements, out nBearingSide2, out nBearingSide1);

                foreach (BBearingPedestal2 bearingPedestal in Elements)
                {
                    if (Side == BElementSide.Left)
                    {
                        SetHeightsLeftSide(bearingPedestal, leftSideVariationHeight, differenceHeight, altBschungLeft);
                    }
                    if (Side == BElementSide.Right)
                    {
                        SetHeightsRightSide(bearingPedestal, rightSideVariationHeight, differenceHeight, altBschungLeft);
                    }
                    if (Side == BElementSide.Both)
                    {
                        // With Side set to Both, elements are taken in list order: the first
                        // nBearingSide2 get left-side heights and the rest get right-side heights.
                        if (iElementCounter < nBearingSide2)
                        {
                            SetHeightsLeftSide(bearingPedestal, leftSideVariationHeight, differenceHeight, altBschungLeft);
                        }
                        else
                        {
                            SetHeightsRightSide(bearingPedestal, rightSideVariationHeight, differenceHeight, altBschungLeft);
                        }
                        iElementCounter++;
                    }
                }
            }
        }

        /// <summary>
        /// H1/H2 form one edge and H3/H4 the other. The sign of CrossSection.AngleLeft picks which
        /// edge gets the rise. When the left slope is the shallower one, the low edge is also
        /// lifted by differenceHeight, matching the lift already added to leftHeight.
        /// </summary>
        private void SetHeightsLeftSide(BBearingPedestal2 bs, double leftHeight, double differenceHeight, bool leftGreaterThanRight)
        {
            if (CrossSection.AngleLeft < 0)
            {
                bs.H1 = BearingPedestalMinHeight + leftHeight;
                bs.H3 = BearingPedestalMinHeight;

                if (!leftGreaterThanRight)
                {
                    bs.H3 += differenceHeight;
                }
            }
            else
            {
                bs.H1 = BearingPedestalMinHeight;
                bs.H3 = BearingPedestalMinHeight + leftHeight;

                if (!leftGreaterThanRight)
                {
                    bs.H1 += differenceHeight;
                }
            }

            // Each edge is level along the pedestal, so its two corners share a height.
            bs.H2 = bs.H1;
            bs.H4 = bs.H3;
        }

        private void SetHeightsRightSide(BBearingPedestal2 bs, double rightHeight, double differenceHeight, bool leftGreaterThanRight)
        {
            // Mirror of the left-side case: a positive right angle raises the H1 edge, and the
            // extra lift applies when the left slope is the steeper one.
            if (CrossSection.AngleRight > 0)
            {
                bs.H1 = BearingPedestalMinHeight + rightHeight;
                bs.H3 = BearingPedestalMinHeight;

                if (leftGreaterThanRight)
                {
                    bs.H3 += differenceHeight;
                }
            }
            else
            {
                bs.H1 = BearingPedestalMinHeight;
                bs.H3 = BearingPedestalMinHeight + rightHeight;

                if (leftGreaterThanRight)
                {
                    bs.H1 += differenceHeight;
                }
            }

            bs.H4 = bs.H3;
            bs.H2 = bs.H1;
        }

        // Fordert die Anzahl an Bearings für die beiden Seiten an
        public void CalculateHalfsNBearings(int inNBearings, out int half1, out int half2)
        {
            // Splits inNBearings in proportion to the usable road widths: half2 is about
            // inNBearings·dE1/(dE1+dE2) and half1 takes the rest.
            BSupport support = Support;

            // Usable width on each side is the road width minus the outermost pedestal offset.
            double dE2 = support.GetRoadLeftWidth(this) - LeftmostElementOffset;
            double dE1 = support.GetRoadRightWidth(this) - RightmostElementOffset;
            // Negative usable widths are clamped to zero so an offset larger than the road width
            // cannot flip the ratio.
            if (dE2 < 0.0)
            {
                dE2 = 0.0;
            }
            if (dE1 < 0.0)
            {
                dE1 = 0.0;
            }

            // The cast truncates: for inNBearings 5, dE2 6 and dE1 4, 5/(1+1.5) is 2, so half2 is
            // 2 and half1 is 3. When dE1 is 0 and dE2 is positive, the ratio is infinite and half2
            // starts at 0.
            half2 = (int)(inNBearings / (1 + dE2 / dE1));
            half1 = inNBearings - half2;
            // Each half is forced to at least one pedestal by taking one from the other half when
            // that half has more than one; with inNBearings 1 both halves end up 1.
            if (half1 == 0)
            {
                half1 += 1;
                if (half2 > 1)
                {
                    half2 -= 1;
                }
            }
            if (half2 == 0)
            {
                half2 += 1;
                if (half1 > 1)
                {
                    half1 -= 1;
                }
            }
        }
        #endregion Public methods

        #region Public properties
        /// <summary>
        /// These properties are thin wrappers over the parameters, so setting width or minimum
        /// height raises ValueChanged and recalculates heights.
        /// </summary>
        public double BearingPedestalWidth
        {
            get => BearingPedestalWidthParameter.Value;
            set => BearingPedestalWidthParameter.Value = value;
        }

        public double BearingPedestalDepth1
        {
            get => BearingPedestalDepth1Parameter.Value;
            set => BearingPedestalDepth1Parameter.Value = value;
        }

        public double BearingPedestalDepth2
        {
            get => BearingPedestalDepth2Parameter.Value;
            set => BearingPedestalDepth2Parameter.Value = value;
        }

        public double BearingPedestalMinHeight
        {
            get => BearingPedestalMinHeightParameter.Value;
            set => BearingPedestalMinHeightParameter.Value = value;
        }

        #endregion Public properties

        #region Backing fields
        /// <summary>
        /// Filled lazily by the matching ParameterCore getters; null until first access.
        /// </summary>
        private BParameter<IBLength> m_BearingPedestalWidthParameterCore;
        private BParameter<IBLength> m_BearingPedestalMinHeightParameterCore;
        private BParameter<IBLength> m_BearingPedestalDepth1ParameterCore;
        private BParameter<IBLength> m_BearingPedestalDepth2ParameterCore;
        #endregion Backing fields

        #region Public overrides
        public override string DisplayName => ElementName_BBearingPedestalSet_Display;

        /// <summary>
        /// Exposes the pedestal width to the base set under the generic element-width name.
        /// </summary>
        public override IBParameter ElementWidthParameter => BearingPedestalWidthParameter;

        #endregion Public overrides
    }
}
