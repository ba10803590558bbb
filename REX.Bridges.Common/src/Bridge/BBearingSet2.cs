/*
 * Models a set of bearings on a bridge support as a collection of BBearing2 elements whose count
 * and edge offsets come from the base on-support element set. The set adds three length parameters
 * for bearing height, depth and width, and lists them ahead of the base parameters. New bearings
 * are created through the add-new event, with the current element count as their index, and the
 * count may never drop below one. Parameter display texts are set by both constructors, so a
 * deserialized set shows the same labels as a newly built one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
    [Serializable]
    public class BBearingSet2 : BOnSupportElementSet<BBearing2>
    {
        /// <summary>
        /// The base constructor runs first. Side and both edge offsets are assigned afterwards, and
        /// the offsets start from the bearing-set defaults in BDefaultValue.
        /// </summary>
        public BBearingSet2(BSupport support, BElementSide roadSide, int initialNumberOfElements, double offsetFromSupportStation)
            : base(support, initialNumberOfElements, offsetFromSupportStation)
        {
            SetParameterTexts();
            Side = roadSide;
            LeftmostElementOffset = BDefaultValue.Bridge.BBearingSet.DefaultLeftmostBearingOffset;
            RightmostElementOffset = BDefaultValue.Bridge.BBearingSet.DefaultRightmostBearingOffset;
        }

        private void SetParameterTexts()
        {
            LeftElementOffsetParameter.Text = Strings.Bridge.BParameterName_LeftBearingOffset;
            RightElementOffsetParameter.Text = Strings.Bridge.BParameterName_RightBearingOffset;
            ElementDistanceParameter.Text = Strings.Bridge.BParameterName_BearingDistance;
        }

        /// <summary>
        /// Copies the first bearing's dimensions into the set-level values. The writes go through
        /// the guarded properties, so they reach the real parameter only when it is listed in
        /// Parameters.
        /// </summary>
        protected override void SetParameterValuesFromFirstElement(BBearing2 firstElement)
        {
            BearingHeight = firstElement.Height;
            BearingDepth = firstElement.Depth;
            BearingWidth = firstElement.Width;
        }
       
        /// <summary>
        /// Only the labels are set here. Side and the edge offsets are not assigned, unlike in the
        /// other constructor.
        /// </summary>
        public BBearingSet2(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SetParameterTexts();
        }
        /// <summary>
        /// The serialization info and context are ignored, and the parameterless base hook is
        /// called instead.
        /// </summary>
        protected override void OnCreated(SerializationInfo info, StreamingContext context)
        {
            base.OnCreated();
        }

        protected override void OnAddingNewElement(object sender, AddingNewEventArgs e)
        {
            // The index is the count before the new bearing is added. For example, with three
            // bearings present the new one gets index 3.
            e.NewObject = new BBearing2(Bridge, Support, Elements.Count);
        }
        protected override BParameter<IBNumber> GetNOfElementsParameterCore()
        {
            return new BParameter<IBNumber>(this, "Bearings_NBearings", Strings.BParameterSymbol.NBearings, "Dimensions");
        }

        /// <summary>
        /// Rejects any count below one. For example, a change from 2 to 0 returns false, while a
        /// change from 2 to 1 is allowed.
        /// </summary>
        protected override bool OnNElementsChanging(int newValue, int oldValue)
        {
            return newValue >= 1;
        }

        #region Parameters

        /// <summary>
        /// The enumeration is lazy. Reading the Core properties here creates the three bearing
        /// parameters on first enumeration, and they always come before the base parameters.
        /// </summary>
        protected override IEnumerable<IBParameter> OnGetParameters()
        {
            yield return BearingHeightParameterCore;
            yield return BearingDepthParameterCore;
            yield return BearingWidthParameterCore;
            foreach (IBParameter parameter in base.OnGetParameters())
            {
                yield return parameter;
            }
        }

        private BParameter<IBLength> m_bearingHeightParameterCore;
        /// <summary>
        /// Created on first access. Its validator is built from the new instance itself, so the
        /// maximum-length check applies to this parameter.
        /// </summary>
        private BParameter<IBLength> BearingHeightParameterCore
        {
            get
            {
                if (m_bearingHeightParameterCore == null)
                {
                    m_bearingHeightParameterCore = new BParameter<IBLength>(this,
                        "Bearings_BearingHeight",
                        Strings.BParameterSymbol.BearingHeight,
                        "Dimensions");
                    m_bearingHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingHeightParameterCore));
                }

                return m_bearingHeightParameterCore;
            }
        }

        /// <summary>
        /// Falls back to BParameter.Empty whenever the core parameter is not in Parameters. Reads
        /// and writes of BearingHeight then go to that empty parameter rather than the real one.
        /// </summary>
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

        private BParameter<IBLength> m_bearingDepthParameterCore;
        private BParameter<IBLength> BearingDepthParameterCore
        {
            get
            {
                if (m_bearingDepthParameterCore == null)
                {
                    m_bearingDepthParameterCore = new BParameter<IBLength>(this,
                          "Bearings_BearingDepth",
                          Strings.BParameterSymbol.BearingDepth,
                          "Dimensions");
                    m_bearingDepthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDepthParameterCore));
                }

                return m_bearingDepthParameterCore;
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




        private BParameter<IBLength> m_bearingWidthParameterCore;
        private BParameter<IBLength> BearingWidthParameterCore
        {
            get
            {
                if (m_bearingWidthParameterCore == null)
                {
                    m_bearingWidthParameterCore = new BParameter<IBLength>(this,
                        "Bearings_BearingWidth",
                        Strings.BParameterSymbol.BearingWidth,
                        "Dimensions");
                    m_bearingWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingWidthParameterCore)); 
                }

                return m_bearingWidthParameterCore;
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

        /// <summary>
        /// Always false, so this set opts out of the base class's first-element mechanism.
        /// </summary>
        public override bool EnableBElementWithFirstMechanism
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Height, width and depth all read and write through the guarded parameters, not through
        /// the Core ones.
        /// </summary>
        public double BearingHeight
        {
            get { return BearingHeightParameter.Value; }
            set { BearingHeightParameter.Value = value; }
        }

        public double BearingWidth
        {
            get { return BearingWidthParameter.Value; }
            set { BearingWidthParameter.Value = value; }
        }

        public double BearingDepth
        {
            get { return BearingDepthParameter.Value; }
            set { BearingDepthParameter.Value = value; }
        }

        protected override string ElementSetName
        {
            get { return Strings.Bridge.ElementName_BBearingSet; }
        }

        /// <summary>
        /// The generic element width is the bearing width, so it is also the empty parameter when
        /// width is absent from Parameters.
        /// </summary>
        public override IBParameter ElementWidthParameter
        {
            get { return BearingWidthParameter; }
        }

        #endregion
    }
}
