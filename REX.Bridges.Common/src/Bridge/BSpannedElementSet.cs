/*
 * Holds the geometric parameters of a set of elements spanning between a front and a back support,
 * and derives the spacing and side offsets of those elements from them. Each value lives in a
 * lazily created BParameter. A private Core accessor builds the parameter and hooks its
 * ValueChanged handler on first use, and a second accessor hands it out only when the set's
 * Parameters collection contains it, returning Empty otherwise. Editing a station, a skew angle or
 * an edge offset runs handlers that recompute support and span spacing, and edge-offset edits also
 * redistribute the elements across both cross sections. Every handler returns at once while
 * Initializing is set. The front and back cross sections are looked up from the bridge's road
 * wrapper at the current stations and skew angles.
 */
using System.Collections.Generic;
using System.Text;
using REX.Bridges.Common.Positioning;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Geometry.SuperstructureLoad;
using REX.Bridges.Common.Decorations.ViewDecorations.Superstructure;
using System;

using REX.Bridges.Common.Resources;

namespace REX.Bridges.Common.Bridge
{
    partial class BSpannedElementSet<T>
    {
        /// <summary>
        /// Backing fields for the lazily built parameters. Each stays null until its Core accessor
        /// first runs, and from then on holds that same instance, with its change handler already
        /// attached.
        /// </summary>
        private BParameter<IBLength> m_FrontEndOffsetParameterCore;
        private BParameter<IBLength> m_BackEndOffsetParameterCore;
        private BParameter<IBLength> m_OffsetFromFrontSupportStationParameterCore;
        private BParameter<IBAngle> _FrontAzimuthParameterCore;
        private BParameter<IBAngle> _FrontSkewAngleParameterCore;
        private BParameter<IBStation> _FrontStationParameterCore;
        private BParameter<IBLength> m_OffsetFromBackSupportStationParameterCore;
        private BParameter<IBAngle> _BackAzimuthParameterCore;
        private BParameter<IBAngle> _BackSkewAngleParameterCore;
        private BParameter<IBStation> _BackStationParameterCore;
        private BParameter<IBLength> m_leftmostElementOffsetOnFrontSupportParameterCore;
        private BParameter<IBLength> m_leftmostElementOffsetOnBackSupportParameterCore;
        private BParameter<IBLength> m_rightmostElementOffsetOnFrontSupportParameterCore;
        private BParameter<IBLength> m_rightmostElementOffsetOnBackSupportParameterCore;
        /// <summary>
        /// The three element-distance parameters are outputs: the Calculate methods write them, and
        /// no ValueChanged handler is attached to any of them, so writing one triggers nothing
        /// further in this class.
        /// </summary>
        private BParameter<IBLength> m_ElementDistanceOnFrontSupportParameterCore;
        private BParameter<IBLength> m_ElementDistanceOnBackSupportParameterCore;
        private BParameter<IBLength> m_ElementDistanceOnSpanParameterCore;

        /// <summary>
        /// Supplied by each concrete set; Name appends it after the span label and the two support
        /// names.
        /// </summary>
        protected abstract string ElementSetName { get; }
        /// <summary>
        /// Builds the front end offset parameter in the Dimensions group on first access. No change
        /// handler is attached, so editing this value recomputes nothing in this class.
        /// </summary>
        private BParameter<IBLength> FrontEndOffsetParameterCore
        {
            get
            {
                if (m_FrontEndOffsetParameterCore == null)
                {
                    m_FrontEndOffsetParameterCore = new BParameter<IBLength>(this, "FrontEndOffset", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementFrontEndOffset, "Dimensions");
                }
                return m_FrontEndOffsetParameterCore;
            }
        }
        /// <summary>
        /// Returns Empty rather than the real parameter when the Parameters collection does not
        /// include it, so FrontEndOffset then reads from and writes to Empty instead of the backing
        /// parameter.
        /// </summary>
        protected BParameter<IBLength> FrontEndOffsetParameter
        {
            get
            {
                if (!this.Parameters.Contains(FrontEndOffsetParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return FrontEndOffsetParameterCore;
            }
        }
        private void m_BackEndOffsetParameterCore_ValueChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the back end offset parameter in the Dimensions group on first access, in the
        /// same way as the front end offset.
        /// </summary>
        private BParameter<IBLength> BackEndOffsetParameterCore
        {
            get
            {
                if (m_BackEndOffsetParameterCore == null)
                {
                    m_BackEndOffsetParameterCore = new BParameter<IBLength>(this, "BackEndOffset", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementBackEndOffset, "Dimensions");
                    m_BackEndOffsetParameterCore.ValueChanged += new EventHandler(m_BackEndOffsetParameterCore_ValueChanged);
                }
                return m_BackEndOffsetParameterCore;
            }
        }
        protected BParameter<IBLength> BackEndOffsetParameter
        {
            get
            {
                if (!this.Parameters.Contains(BackEndOffsetParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return BackEndOffsetParameterCore;
            }
        }

        /// <summary>
        /// Keeps FrontStation equal to the front support's station plus this offset. It is skipped
        /// while Initializing, so loading the value does not recompute FrontStation; in that case
        /// the station has to be recomputed by another path, such as setting the support.
        /// </summary>
        private void m_OffsetFromFrontSupportStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateFrontStation();
        }
        /// <summary>
        /// Creates the parameter hidden, with Visible false, and with a MaxLengthValue validation
        /// bound to this same instance. The ValueChanged handler is attached last, after the
        /// parameter is fully configured.
        /// </summary>
        private BParameter<IBLength> OffsetFromFrontSupportStationParameterCore
        {
            get
            {
                if (m_OffsetFromFrontSupportStationParameterCore == null)
                {
                    m_OffsetFromFrontSupportStationParameterCore = new BParameter<IBLength>(this, "FrontOffsetFromSupportStation", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementFrontOffsetFromSupportStation, "Dimensions");
                    m_OffsetFromFrontSupportStationParameterCore.Visible = false;
                    m_OffsetFromFrontSupportStationParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_OffsetFromFrontSupportStationParameterCore));
                    m_OffsetFromFrontSupportStationParameterCore.ValueChanged += new EventHandler(m_OffsetFromFrontSupportStationParameterCore_ValueChanged);
                }
                return m_OffsetFromFrontSupportStationParameterCore;
            }
        }
        /// <summary>
        /// When the parameter is not listed, OffsetFromFrontSupportStation reads Empty's value, and
        /// CalculateFrontStation adds that value to the support station instead of the hidden
        /// offset.
        /// </summary>
        protected BParameter<IBLength> OffsetFromFrontSupportStationParameter
        {
            get
            {
                if (!this.Parameters.Contains(OffsetFromFrontSupportStationParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return OffsetFromFrontSupportStationParameterCore;
            }
        }

        /// <summary>
        /// The azimuth is copied from the front support, but no ValueChanged handler is attached,
        /// so a new azimuth does not trigger any recalculation in this set.
        /// </summary>
        private BParameter<IBAngle> FrontAzimuthParameterCore
        {
            get
            {
                if (this._FrontAzimuthParameterCore == null)
                {
                    this._FrontAzimuthParameterCore = new BParameter<IBAngle>(this, "FrontAzimuth", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementFrontAzimuth, "Dimensions");
                }
                return this._FrontAzimuthParameterCore;
            }
        }

        private BParameter<IBAngle> FrontAzimuthParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontAzimuthParameterCore))
                {
                    return this.FrontAzimuthParameterCore;
                }
                return BParameter<IBAngle>.Empty;
            }
        }

        /// <summary>
        /// Recomputes the front-support spacing and then the span spacing from the current supports
        /// and edge offsets. Side offsets are not recomputed here, even though FrontCrossSection
        /// depends on this angle; they change only on the next CalculateElementsSideOffsets call.
        /// </summary>
        private void _FrontSkewAngleParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            this.CalculateElementDistanceOnFrontSupport();
            this.CalculateElementDistanceOnSpan();
        }

        private BParameter<IBAngle> FrontSkewAngleParameterCore
        {
            get
            {
                if (this._FrontSkewAngleParameterCore == null)
                {
                    this._FrontSkewAngleParameterCore = new BParameter<IBAngle>(this, "FrontSkewAngle", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementFrontSkewAngle, "Dimensions");
					_FrontSkewAngleParameterCore.ValueChanged += new EventHandler(_FrontSkewAngleParameterCore_ValueChanged);
                }
                return this._FrontSkewAngleParameterCore;
            }
        }

        private BParameter<IBAngle> FrontSkewAngleParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontSkewAngleParameterCore))
                {
                    return this.FrontSkewAngleParameterCore;
                }
                return BParameter<IBAngle>.Empty;
            }
        }

        /// <summary>
        /// Runs after CalculateFrontStation writes a new station, for example when the support
        /// moves or the offset changes. It recomputes the front-support and span spacing, but not
        /// the side offsets.
        /// </summary>
        private void _FrontStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            this.CalculateElementDistanceOnFrontSupport();
            this.CalculateElementDistanceOnSpan();
        }

        /// <summary>
        /// The station is stored as an IBStation parameter. It is mainly written by
        /// CalculateFrontStation, and through the handler below that write also refreshes the
        /// spacing.
        /// </summary>
        private BParameter<IBStation> FrontStationParameterCore
        {
            get
            {
                if (this._FrontStationParameterCore == null)
                {
                    this._FrontStationParameterCore = new BParameter<IBStation>(this, "FrontStation", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementFrontStation, "Dimensions");
					_FrontStationParameterCore.ValueChanged += new EventHandler(_FrontStationParameterCore_ValueChanged);
                }
                return this._FrontStationParameterCore;
            }
        }

        private BParameter<IBStation> FrontStationParameter
        {
            get
            {
                if (this.Parameters.Contains(this.FrontStationParameterCore))
                {
                    return this.FrontStationParameterCore;
                }
                return BParameter<IBStation>.Empty;
            }
        }
          
        /// <summary>
        /// Mirror of the front offset handler: it keeps BackStation equal to the back support's
        /// station plus this offset, and it does nothing while Initializing.
        /// </summary>
        private void m_OffsetFromBackSupportStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateBackStation();
        }
        /// <summary>
        /// Created hidden, with a MaxLengthValue validation bound to itself, in the same way as the
        /// front offset parameter.
        /// </summary>
        private BParameter<IBLength> OffsetFromBackSupportStationParameterCore
        {
            get
            {
                if (m_OffsetFromBackSupportStationParameterCore == null)
                {
                    m_OffsetFromBackSupportStationParameterCore = new BParameter<IBLength>(this, "BackOffsetFromSupportStation", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementBackOffsetFromSupportStation, "Dimensions");
                    m_OffsetFromBackSupportStationParameterCore.Visible = false;
                    m_OffsetFromBackSupportStationParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_OffsetFromBackSupportStationParameterCore));
                    m_OffsetFromBackSupportStationParameterCore.ValueChanged += new EventHandler(m_OffsetFromBackSupportStationParameterCore_ValueChanged);
                }
                return m_OffsetFromBackSupportStationParameterCore;
            }
        }
        protected BParameter<IBLength> OffsetFromBackSupportStationParameter
        {
            get
            {
                if (!this.Parameters.Contains(OffsetFromBackSupportStationParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return OffsetFromBackSupportStationParameterCore;
            }
        }

        /// <summary>
        /// Back azimuth is copied from the back support; like the front azimuth, it has no change
        /// handler and does not trigger a recalculation.
        /// </summary>
        private BParameter<IBAngle> BackAzimuthParameterCore
        {
            get
            {
                if (this._BackAzimuthParameterCore == null)
                {
                    this._BackAzimuthParameterCore = new BParameter<IBAngle>(this, "BackAzimuth", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementBackAzimuth, "Dimensions");
                }
                return this._BackAzimuthParameterCore;
            }
        }

        private BParameter<IBAngle> BackAzimuthParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackAzimuthParameterCore))
                {
                    return this.BackAzimuthParameterCore;
                }
                return BParameter<IBAngle>.Empty;
            }
        }

        /// <summary>
        /// Recomputes the back-support spacing and then the span spacing. The side offsets, which
        /// use BackSkewAngle through BackCrossSection, are left unchanged.
        /// </summary>
        private void _BackSkewAngleParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            this.CalculateElementDistanceOnBackSupport();
            this.CalculateElementDistanceOnSpan();
        }

        private BParameter<IBAngle> BackSkewAngleParameterCore
        {
            get
            {
                if (this._BackSkewAngleParameterCore == null)
                {
                    this._BackSkewAngleParameterCore = new BParameter<IBAngle>(this, "BackSkewAngle", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementBackSkewAngle, "Dimensions");
					_BackSkewAngleParameterCore.ValueChanged += new EventHandler(_BackSkewAngleParameterCore_ValueChanged);
                }
                return this._BackSkewAngleParameterCore;
            }
        }

        private BParameter<IBAngle> BackSkewAngleParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackSkewAngleParameterCore))
                {
                    return this.BackSkewAngleParameterCore;
                }
                return BParameter<IBAngle>.Empty;
            }
        }

        /// <summary>
        /// Triggered when CalculateBackStation writes a new value. It refreshes the back-support
        /// and span spacing only.
        /// </summary>
        private void _BackStationParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            this.CalculateElementDistanceOnBackSupport();
            this.CalculateElementDistanceOnSpan();
        }

        private BParameter<IBStation> BackStationParameterCore
        {
            get
            {
                if (this._BackStationParameterCore == null)
                {
                    this._BackStationParameterCore = new BParameter<IBStation>(this, "BackStation", REX.Bridges.Common.Resources.Strings.BParameterSymbol.SpannedElementBackStation, "Dimensions");
					_BackStationParameterCore.ValueChanged += new EventHandler(_BackStationParameterCore_ValueChanged);
                }
                return this._BackStationParameterCore;
            }
        }

        private BParameter<IBStation> BackStationParameter
        {
            get
            {
                if (this.Parameters.Contains(this.BackStationParameterCore))
                {
                    return this.BackStationParameterCore;
                }
                return BParameter<IBStation>.Empty;
            }
        }

        /// <summary>
        /// Edge offsets feed both the spacing and the element distribution. So this handler
        /// recomputes the front-support spacing, then the span spacing, then every element's side
        /// offsets. The last step rewrites the back offsets as well, because
        /// CalculateElementsSideOffsets always fills both ends.
        /// </summary>
        private void m_leftmostElementOffsetOnFrontSupportParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateElementDistanceOnFrontSupport();
            this.CalculateElementDistanceOnSpan();
            this.CalculateElementsSideOffsets();
        }
        /// <summary>
        /// The four edge-offset parameters and the three distance parameters are placed in the
        /// SpannedElementSet group, not in Dimensions.
        /// </summary>
        private BParameter<IBLength> LeftmostElementOffsetOnFrontSupportParameterCore
        {
            get
            {
                if (m_leftmostElementOffsetOnFrontSupportParameterCore == null)
                {
                    m_leftmostElementOffsetOnFrontSupportParameterCore = new BParameter<IBLength>(this, "LeftmostElementOffsetOnFrontSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.LeftmostElementOffsetOnFrontSupport, "SpannedElementSet");
                    m_leftmostElementOffsetOnFrontSupportParameterCore.ValueChanged += new EventHandler(m_leftmostElementOffsetOnFrontSupportParameterCore_ValueChanged);
                }
                return m_leftmostElementOffsetOnFrontSupportParameterCore;
            }
        }
        private BParameter<IBLength> LeftmostElementOffsetOnFrontSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(LeftmostElementOffsetOnFrontSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return LeftmostElementOffsetOnFrontSupportParameterCore;
            }
        }
        /// <summary>
        /// Same three-step refresh as the front leftmost handler, but starting from the
        /// back-support spacing.
        /// </summary>
        private void m_leftmostElementOffsetOnBackSupportParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateElementDistanceOnBackSupport();
            this.CalculateElementDistanceOnSpan();
            this.CalculateElementsSideOffsets();
        }
        private BParameter<IBLength> LeftmostElementOffsetOnBackSupportParameterCore
        {
            get
            {
                if (m_leftmostElementOffsetOnBackSupportParameterCore == null)
                {
                    m_leftmostElementOffsetOnBackSupportParameterCore = new BParameter<IBLength>(this, "LeftmostElementOffsetOnBackSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.LeftmostElementOffsetOnBackSupport, "SpannedElementSet");
                    m_leftmostElementOffsetOnBackSupportParameterCore.ValueChanged += new EventHandler(m_leftmostElementOffsetOnBackSupportParameterCore_ValueChanged);
                }
                return m_leftmostElementOffsetOnBackSupportParameterCore;
            }
        }
        private BParameter<IBLength> LeftmostElementOffsetOnBackSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(LeftmostElementOffsetOnBackSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return LeftmostElementOffsetOnBackSupportParameterCore;
            }
        }

        /// <summary>
        /// A change at the right edge of the front support runs the same refresh as a change at the
        /// left edge.
        /// </summary>
        private void m_rightmostElementOffsetOnFrontSupportParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateElementDistanceOnFrontSupport();
            this.CalculateElementDistanceOnSpan();
            this.CalculateElementsSideOffsets();
        }
        private BParameter<IBLength> RightmostElementOffsetOnFrontSupportParameterCore
        {
            get
            {
                if (m_rightmostElementOffsetOnFrontSupportParameterCore == null)
                {
                    m_rightmostElementOffsetOnFrontSupportParameterCore = new BParameter<IBLength>(this, "RightmostElementOffsetOnFrontSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.RightmostElementOffsetOnFrontSupport, "SpannedElementSet");
                    m_rightmostElementOffsetOnFrontSupportParameterCore.ValueChanged += new EventHandler(m_rightmostElementOffsetOnFrontSupportParameterCore_ValueChanged);
                }
                return m_rightmostElementOffsetOnFrontSupportParameterCore;
            }
        }
        private BParameter<IBLength> RightmostElementOffsetOnFrontSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(RightmostElementOffsetOnFrontSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return RightmostElementOffsetOnFrontSupportParameterCore;
            }
        }
        /// <summary>
        /// Back-support right-edge changes refresh the back-support spacing, the span spacing and
        /// all side offsets.
        /// </summary>
        private void m_rightmostElementOffsetOnBackSupportParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (this.Initializing)
            {
                return;
            }
            CalculateElementDistanceOnBackSupport();
            this.CalculateElementDistanceOnSpan();
            this.CalculateElementsSideOffsets();
        }
        private BParameter<IBLength> RightmostElementOffsetOnBackSupportParameterCore
        {
            get
            {
                if (m_rightmostElementOffsetOnBackSupportParameterCore == null)
                {
                    m_rightmostElementOffsetOnBackSupportParameterCore = new BParameter<IBLength>(this, "RightmostElementOffsetOnBackSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.RightmostElementOffsetOnBackSupport, "SpannedElementSet");
                    m_rightmostElementOffsetOnBackSupportParameterCore.ValueChanged += new EventHandler(m_rightmostElementOffsetOnBackSupportParameterCore_ValueChanged);
                }
                return m_rightmostElementOffsetOnBackSupportParameterCore;
            }
        }
        private BParameter<IBLength> RightmostElementOffsetOnBackSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(RightmostElementOffsetOnBackSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return RightmostElementOffsetOnBackSupportParameterCore;
            }
        }

        /// <summary>
        /// Holds the result of CalculateElementDistanceOnFrontSupport. Unlike the span distance, it
        /// is not marked ReadOnly.
        /// </summary>
        private BParameter<IBLength> ElementDistanceOnFrontSupportParameterCore
        {
            get
            {
                if (this.m_ElementDistanceOnFrontSupportParameterCore == null)
                {
                    this.m_ElementDistanceOnFrontSupportParameterCore = new BParameter<IBLength>(this, "ElementDistanceOnFrontSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.ElementDistanceOnFrontSupport, "SpannedElementSet");
                }
                return this.m_ElementDistanceOnFrontSupportParameterCore;
            }
        }
        private BParameter<IBLength> ElementDistanceOnFrontSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(ElementDistanceOnFrontSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return ElementDistanceOnFrontSupportParameterCore;
            }
        }

        /// <summary>
        /// Holds the result of CalculateElementDistanceOnBackSupport, which runs on back skew,
        /// station, edge-offset and element-count changes.
        /// </summary>
        private BParameter<IBLength> ElementDistanceOnBackSupportParameterCore
        {
            get
            {
                if (this.m_ElementDistanceOnBackSupportParameterCore == null)
                {
                    this.m_ElementDistanceOnBackSupportParameterCore = new BParameter<IBLength>(this, "ElementDistanceOnBackSupport", REX.Bridges.Common.Resources.Strings.BParameterSymbol.ElementDistanceOnBackSupport, "SpannedElementSet");
                }
                return this.m_ElementDistanceOnBackSupportParameterCore;
            }
        }
        private BParameter<IBLength> ElementDistanceOnBackSupportParameter
        {
            get
            {
                if (!this.Parameters.Contains(ElementDistanceOnBackSupportParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return ElementDistanceOnBackSupportParameterCore;
            }
        }

        private BParameter<IBLength> ElementDistanceOnSpanParameterCore
        {
            get
            {
                if (this.m_ElementDistanceOnSpanParameterCore == null)
                {
                    this.m_ElementDistanceOnSpanParameterCore = new BParameter<IBLength>(
                        this,
                        "ElementDistanceOnSpan",
                        REX.Bridges.Common.Resources.Strings.BParameterSymbol.ElementDistanceOnSpan,
                        "SpannedElementSet");
                    // Marked ReadOnly. In this class, the only code that writes its value is
                    // CalculateElementDistanceOnSpan, through the protected ElementDistanceOnSpan
                    // setter.
                    m_ElementDistanceOnSpanParameterCore.ReadOnly = true;
                }
                return this.m_ElementDistanceOnSpanParameterCore;
            }
        }
        private BParameter<IBLength> ElementDistanceOnSpanParameter
        {
            get
            {
                if (!this.Parameters.Contains(ElementDistanceOnSpanParameterCore))
                {
                    return BParameter<IBLength>.Empty;
                }
                return ElementDistanceOnSpanParameterCore;
            }
        }

        /// <summary>
        /// Spreads the elements evenly across each end. The first element sits at the cross
        /// section's left distance minus the leftmost offset, each following element is shifted by
        /// a fixed step, and the last lands at the negated right distance minus the rightmost
        /// offset. The back end is filled first, then the front end. The returned list holds the
        /// back offsets followed by the front offsets, so it has 2n values for n elements, and it
        /// is empty when there is a single element.
        /// </summary>
        public virtual List<double> CalculateElementsSideOffsets()
        {
            List<double> offsetElementList = new List<double>();
            // Example: DistanceLeft 6 with a leftmost offset of 1 gives 5, and DistanceRight 6
            // with a rightmost offset of 1 gives 5. With 3 elements the step is (5 + 5) / 2 = 5,
            // so the elements get 5, 0 and -5.
            double distanceFromLeftSupportBack = this.BackCrossSection.DistanceLeft - LeftmostElementOffsetOnBackSupport;
            double distanceFromRightSupportBack = this.BackCrossSection.DistanceRight - RightmostElementOffsetOnBackSupport;
            int NOfElementsBack = this.Elements.Count;
            // A lone element is placed at offset 0 and the edge offsets are ignored. This branch
            // also keeps the step below from dividing by zero, and it adds nothing to the returned
            // list.
            if (NOfElementsBack == 1)
            {
                BSpannedElement element = (BSpannedElement)Elements[0];
                element.BackSideOffset = 0;
                element.SetSideOffsetsInvalid();
            }
            else
            {
                // The step is the usable width divided by the number of gaps. With no elements,
                // this divides by -1, but the loop below then never runs.
                double distanceBackElements = (distanceFromLeftSupportBack + distanceFromRightSupportBack) / (NOfElementsBack - 1);
                for (int i = 0; i < NOfElementsBack; i++)
                {
                    offsetElementList.Add(distanceFromLeftSupportBack);
                    BSpannedElement element = (BSpannedElement)Elements[i];
                    element.BackSideOffset = distanceFromLeftSupportBack;
                    element.SetSideOffsetsInvalid();
                    // The offsets decrease from the first element to the last, so the first
                    // element gets the largest value and each later one a smaller value.
                    distanceFromLeftSupportBack -= distanceBackElements;

                }
            }
            // The front end repeats the same distribution, using the front cross section and the
            // front edge offsets. Each element therefore ends with independent front and back side
            // offsets.
            double distanceFromLeftSupportFront = this.FrontCrossSection.DistanceLeft - LeftmostElementOffsetOnFrontSupport;
            double distanceFromRightSupportFront = this.FrontCrossSection.DistanceRight - RightmostElementOffsetOnFrontSupport;
            int NOfElementsFront = this.Elements.Count;
            if (NOfElementsFront == 1)
            {
                BSpannedElement element = (BSpannedElement)Elements[0];
                element.FrontSideOffset = 0;
                element.SetSideOffsetsInvalid();
            }
            else
            {
                double distanceFrontElements = (distanceFromLeftSupportFront + distanceFromRightSupportFront) / (NOfElementsFront - 1);
                for (int i = 0; i < NOfElementsFront; i++)
                {
                    offsetElementList.Add(distanceFromLeftSupportFront);
                    BSpannedElement element = (BSpannedElement)Elements[i];
                    element.FrontSideOffset = distanceFromLeftSupportFront;
                    element.SetSideOffsetsInvalid();
                    distanceFromLeftSupportFront -= distanceFrontElements;
                }
            }
            return offsetElementList;
        }

        /// <summary>
        /// Looked up from the road wrapper at FrontStation and FrontSkewAngle on every access, with
        /// no caching. Each of the corner points below triggers a fresh lookup.
        /// </summary>
        public virtual BCrossSection FrontCrossSection
        {
            get
            {
                return this.Bridge.RoadWrapper.GetCrossSection(this.FrontStation,this.FrontSkewAngle);
            }
        }

        /// <summary>
        /// The back cross section is built the same way from BackStation and BackSkewAngle, so it
        /// follows any change to either value immediately.
        /// </summary>
        public virtual BCrossSection BackCrossSection
        {
            get
            {
                return this.Bridge.RoadWrapper.GetCrossSection(this.BackStation,this.BackSkewAngle);
            }
        }
        /// <summary>
        /// Right end of the front cross section. Reading both front corners queries the road
        /// wrapper twice.
        /// </summary>
        public virtual BXyz FrontRightPoint
        {
            get 
            {
                return FrontCrossSection.PointRight;
            }
        }
        public virtual BXyz FrontLeftPoint
        {
            get
            {
                return FrontCrossSection.PointLeft;
            }
        }
        public virtual BXyz BackRightPoint
        {
            get
            {
                return BackCrossSection.PointRight;
            }
        }
        public virtual BXyz BackLeftPoint
        {
            get
            {
                return BackCrossSection.PointLeft;
            }
        }

        /// <summary>
        /// Adds back-support spacing diagnostics to the base dump. It reads the back cross section
        /// through CrossSection.CrossSectionBack, not through BackCrossSection, so the figures
        /// reflect whatever that object currently holds.
        /// </summary>
        public override string DumpInformation()
        {
            System.Text.StringBuilder report = new System.Text.StringBuilder();
            report.AppendLine(base.DumpInformation());

            // Example: a spacing of 5 with 3 elements gives 15. With w = 10, the reported offset
            // is (10 - 15) / 2 = -2.5.
            double distanceAllBeams = this.ElementDistanceOnBackSupport*this.Elements.Count;
            double distanceFromLeftSupport = this.CrossSection.CrossSectionBack.DistanceLeft - this.LeftmostElementOffsetOnBackSupport;
            double distanceFromRightSupport = this.CrossSection.CrossSectionBack.DistanceRight - this.RightmostElementOffsetOnBackSupport;

            double w = (distanceFromLeftSupport + distanceFromRightSupport);
            double offset = (w - distanceAllBeams) / 2;

            report.AppendLine("ElementDistanceOnBackSupport = " + this.ElementDistanceOnBackSupport);
            report.AppendLine("Elements Count = " + this.Elements.Count);
            report.AppendLine("Distance All Beams" + distanceAllBeams);
            report.AppendLine("w = " + w);
            report.AppendLine("offset = " + offset);
            report.AppendLine("LeftmostElementOffsetOnBackSupport = " + LeftmostElementOffsetOnBackSupport);
            report.AppendLine("RightmostElementOffsetOnBackSupport = " + RightmostElementOffsetOnBackSupport);
            report.AppendLine("-------------------");
            // The support lines use each support's ToString output, after a separator line.
            report.AppendLine("FrontSupport=" + this.FrontSupport);
            report.AppendLine("BackSupport=" + this.BackSupport);
            return report.ToString();
        }
    }
}
