/*
 * Models a set of bearings and their pedestals on one support of a bridge, spaced and shaped from
 * the road cross-section at the support's station. Each size, count and offset is held in a
 * parameter that is built on first use and whose change handler copies the new value onto every
 * child bearing or pedestal, then recomputes the derived spacing and the pedestal corner heights.
 * GenerateBearings grows and shrinks the bearing and pedestal lists together, so index i in one
 * list pairs with index i in the other. Station and skew changes come in from the parent support
 * through its PropertyChanged event, which the set subscribes to both on construction and after
 * deserialization. The first bearing acts as the reference: a change of its family type feeds its
 * sizes back into the set-wide bearing parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using Autodesk.REX.Framework;
using Autodesk.REX.Framework.PartManagerInterfaceTypes;
using Autodesk.REX.Framework.PartManagerTypes;
using Autodesk.REX.Framework.Validation;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Utilities;
using System.Windows.Forms;
using REX.Bridges.Common.Resources.Strings;
namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// Serializable; GetObjectData and the SerializationInfo constructor write and read the two
    /// child lists on top of what the base class stores.
    /// </summary>
    [Serializable]
    public class BBearingSet : BElementChild<BSupport>, IBElementWithValidation2, IBOnSupportElementSet
    {
        /// <summary>
        /// Builds a default set of four bearings with pedestals, then copies the first bearing's
        /// and first pedestal's sizes into the set's parameters, so the parameters start from the
        /// child defaults rather than the children starting from the parameters.
        /// </summary>
        public BBearingSet(BSupport parentElement, BElementSide roadSide)
            : base(parentElement)
        {
            // The count is set first so that GenerateBearings has a target; GenerateBearings is
            // then called explicitly, because the count's change handler does nothing while
            // Initializing is set.
            NBearings = 4;

            GenerateBearings();

            // Bearing sizes come from the first bearing, which GenerateBearings leaves at its own
            // defaults while later bearings are sized from the set.
            BearingHeight = m_bearings[0].Height;
            BearingDepth = m_bearings[0].Depth;
            BearingWidth = m_bearings[0].Width;

            BearingPedestalMinHeight = DefaultBearingPedestalMinHeight;
            // The set stores the pedestal's full width, while each pedestal stores two
            // half-widths. Both halves are taken from the first pedestal, the only one that keeps
            // its own default sizes.
            BearingPedestalWidth = m_BearingPedestals[0].Width1 + m_BearingPedestals[0].Width2;

            // The two pedestal depths come from the first pedestal in the same way as the width
            // above.
            BearingPedestalDepth1 = m_BearingPedestals[0].Depth1;
            BearingPedestalDepth2 = m_BearingPedestals[0].Depth2;

            this.Side = roadSide;

            // A set on one side derives its offset on the other edge from the pedestal width, as
            // half that width plus 0.5, and uses the default for its own edge; for example a
            // pedestal width of 1.0 gives 0.5 + 0.5 = 1.0. A set covering both sides uses both
            // defaults. Side must be set before this point, because these branches read it.
            if (Side == BElementSide.Left)
            {
                LeftmostBearingOffset = DefaultLeftmostBearingOffset;
                RightmostBearingOffset = 0.5 * BearingPedestalWidth + 0.5;
            }
            if (Side == BElementSide.Right)
            {
                LeftmostBearingOffset = 0.5 * BearingPedestalWidth + 0.5;
                RightmostBearingOffset = DefaultRightmostBearingOffset;
            }
            if (Side == BElementSide.Both)
            {
                LeftmostBearingOffset = DefaultLeftmostBearingOffset;
                RightmostBearingOffset = DefaultRightmostBearingOffset;
            }


            // The station is copied before subscribing; the Station setter passes it to every
            // child and recomputes spacing and pedestal heights.
            Station = parentElement.Station;
            parentElement.PropertyChanged += parentElement_PropertyChanged;
        }

        /// <summary>
        /// Keeps the set in step with its support. A Station change is copied through the Station
        /// setter, while a SkewAngle change only triggers recomputation, because the SkewAngle
        /// setter ignores the value it is given and the getter reads the parent directly. Any other
        /// property name is ignored.
        /// </summary>
        void parentElement_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Station")
            {
                Station = Parent.Station;
            }
            else if (e.PropertyName == "SkewAngle")
            {
                SkewAngle = Parent.SkewAngle;
            }
        }

        #region Serialization

        /// <summary>
        /// Used when a stored set is read back; the child lists are filled in OnCreating and the
        /// parent subscription is restored in OnCreated, not here.
        /// </summary>
        public BBearingSet(SerializationInfo info, StreamingContext context)
          : base(info, context)
        {
        }

        protected override void OnCreating(SerializationInfo info, StreamingContext context)
        {
            base.OnCreating(info, context);

            // Both child lists are read with a new context that has been updated with this set,
            // not with the incoming context.
            StreamingContext ctx = NewStreamingContext();
            UpdateStreamingContext(ctx, this);
            // Reads into the existing readonly lists under the same names that GetObjectData
            // writes, so the property names must match on both sides.
            BEx.Deserialize(info, ctx, BearingsPropertyName, m_bearings);
            BEx.Deserialize(info, ctx, BearingPedestalsPropertyName, m_BearingPedestals);
        }
        protected override void OnCreated(SerializationInfo info, StreamingContext context)
        {
            base.OnCreated();
            // The normal constructor, which subscribes to the parent, is not run on this path;
            // without this line the parent's Station and SkewAngle changes would never reach a
            // deserialized set.
            Parent.PropertyChanged += parentElement_PropertyChanged;
        }

        #endregion

        #region Parameters

        #region Parameter BearingPedestalWidth

        /// <summary>
        /// Null until the property below is first read.
        /// </summary>
        BParameter<IBLength> m_BearingPedestalWidthParameterCore;
        /// <summary>
        /// Creates the parameter on first read, attaches its change handler and a maximum-length
        /// validation, and returns the same instance on every later read. Every ...ParameterCore
        /// property in this class follows this pattern, and being virtual, each can be replaced by
        /// a derived set.
        /// </summary>
        protected virtual BParameter<IBLength> BearingPedestalWidthParameterCore
        {
            get
            {
                if (m_BearingPedestalWidthParameterCore == null)
                {
                    m_BearingPedestalWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingPedestalWidth",
                        BParameterSymbol.BearingPedestalWidth, "Dimensions");
                    m_BearingPedestalWidthParameterCore.ValueChanged += m_BearingPedestalWidthParameterCore_ValueChanged;
                    m_BearingPedestalWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalWidthParameterCore));
                }

                return m_BearingPedestalWidthParameterCore;
            }
        }

        /// <summary>
        /// The new width is split into two halves on every pedestal, then spacing and corner
        /// heights are recomputed; the heights depend on it because the rise across each slope
        /// scales with the pedestal width.
        /// </summary>
        void m_BearingPedestalWidthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingPedestalWidthOnAll();
            CalculateBearingDistance();
            CalculateBearingPedestals();
        }

        /// <summary>
        /// Returns the shared empty parameter instead of the real one when this set's Parameters
        /// collection does not contain it, so the BearingPedestalWidth property then reads and
        /// writes that empty parameter. Every ...Parameter wrapper below works the same way.
        /// </summary>
        BParameter<IBLength> BearingPedestalWidthParameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalWidthParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingPedestalWidthParameterCore;
            }
        }
        #endregion
        #region Parameter BearingPedestalMinHeight

        BParameter<IBLength> m_BearingPedestalMinHeightParameterCore;
        protected virtual BParameter<IBLength> BearingPedestalMinHeightParameterCore
        {
            get
            {
                if (m_BearingPedestalMinHeightParameterCore == null)
                {
                    m_BearingPedestalMinHeightParameterCore = new BParameter<IBLength>(this,
                        "Bearings_MinBearingPedestalHeight", BParameterSymbol.MinBearingPedestalHeight, "Dimensions");
                    m_BearingPedestalMinHeightParameterCore.ValueChanged += m_BearingPedestalMinHeightParameterCore_ValueChanged;
                    m_BearingPedestalMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalMinHeightParameterCore));
                }

                return m_BearingPedestalMinHeightParameterCore;
            }
        }

        /// <summary>
        /// Only the pedestal corner heights depend on the minimum height, so spacing is not
        /// recomputed here.
        /// </summary>
        void m_BearingPedestalMinHeightParameterCore_ValueChanged(object sender, EventArgs e)
        {
            CalculateBearingPedestals();
        }

        BParameter<IBLength> BearingPedestalMinHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalMinHeightParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingPedestalMinHeightParameterCore;
            }
        }
        #endregion

        #region Parameter BearingPedestalDepth1

        BParameter<IBLength> m_BearingPedestalDepth1ParameterCore;
        protected virtual BParameter<IBLength> BearingPedestalDepth1ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth1ParameterCore == null)
                {
                    m_BearingPedestalDepth1ParameterCore = new BParameter<IBLength>(this,
                        "Bearings_BearingPedestalDepth1", BParameterSymbol.BearingPedestalDepth1, "Dimensions");
                    m_BearingPedestalDepth1ParameterCore.ValueChanged += m_BearingPedestalDepth1ParameterCore_ValueChanged;
                    m_BearingPedestalDepth1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth1ParameterCore));
                }

                return m_BearingPedestalDepth1ParameterCore;
            }
        }

        /// <summary>
        /// Depths feed no derived value; they are only copied onto every pedestal.
        /// </summary>
        void m_BearingPedestalDepth1ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingPedestalDepth1OnAll();
        }

        BParameter<IBLength> BearingPedestalDepth1Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalDepth1ParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingPedestalDepth1ParameterCore;
            }
        }
        #endregion

        #region Parameter BearingPedestalDepth2

        BParameter<IBLength> m_BearingPedestalDepth2ParameterCore;
        protected virtual BParameter<IBLength> BearingPedestalDepth2ParameterCore
        {
            get
            {
                if (m_BearingPedestalDepth2ParameterCore == null)
                {
                    m_BearingPedestalDepth2ParameterCore = new BParameter<IBLength>(this,
                        "Bearings_BearingPedestalDepth2", BParameterSymbol.BearingPedestalDepth2, "Dimensions");
                    m_BearingPedestalDepth2ParameterCore.ValueChanged += m_BearingPedestalDepth2ParameterCore_ValueChanged;
                    m_BearingPedestalDepth2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_BearingPedestalDepth2ParameterCore));
                }

                return m_BearingPedestalDepth2ParameterCore;
            }
        }

        /// <summary>
        /// Copied onto every pedestal, as for the first depth.
        /// </summary>
        void m_BearingPedestalDepth2ParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingPedestalDepth2OnAll();
        }

        BParameter<IBLength> BearingPedestalDepth2Parameter
        {
            get
            {
                if (!Parameters.Contains(BearingPedestalDepth2ParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingPedestalDepth2ParameterCore;
            }
        }
        #endregion

        #region Parameter BearingHeight

        BParameter<IBLength> m_bearingHeightParameterCore;
        protected virtual BParameter<IBLength> BearingHeightParameterCore
        {
            get
            {
                if (m_bearingHeightParameterCore == null)
                {
                    m_bearingHeightParameterCore = new BParameter<IBLength>(this, "Bearings_BearingHeight",
                        BParameterSymbol.BearingHeight, "Dimensions");
                    m_bearingHeightParameterCore.ValueChanged += m_bearingHeightParameterCore_ValueChanged;
                    m_bearingHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingHeightParameterCore));
                }
                    return m_bearingHeightParameterCore;
            }
        }

        /// <summary>
        /// Bearing sizes are only copied onto every bearing; neither spacing nor pedestal heights
        /// depend on them.
        /// </summary>
        void m_bearingHeightParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingHeightOnAll();
        }

        BParameter<IBLength> BearingHeightParameter
        {
            get
            {
                if (!Parameters.Contains(BearingHeightParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingHeightParameterCore;
            }
        }
        #endregion

        #region Parameter BearingDepth
        BParameter<IBLength> m_bearingDepthParameterCore;
        protected virtual BParameter<IBLength> BearingDepthParameterCore
        {
            get
            {
                if (m_bearingDepthParameterCore == null)
                {
                    m_bearingDepthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDepth",
                        BParameterSymbol.BearingDepth, "Dimensions");
                    m_bearingDepthParameterCore.ValueChanged += m_bearingDepthParameterCore_ValueChanged;
                    m_bearingDepthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDepthParameterCore));
                }

                return m_bearingDepthParameterCore;
            }
        }

        /// <summary>
        /// Copied onto every bearing, as for the height.
        /// </summary>
        void m_bearingDepthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingDepthOnAll();
        }

        BParameter<IBLength> BearingDepthParameter
        {
            get
            {
                if (!Parameters.Contains(BearingDepthParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingDepthParameterCore;
            }

        }
        #endregion

        #region Parameter BearingWidth

        BParameter<IBLength> m_bearingWidthParameterCore;
        protected virtual BParameter<IBLength> BearingWidthParameterCore
        {
            get
            {
                if (m_bearingWidthParameterCore == null)
                {
                    m_bearingWidthParameterCore = new BParameter<IBLength>(this, "Bearings_BearingWidth",
                        BParameterSymbol.BearingWidth, "Dimensions");
                    m_bearingWidthParameterCore.ValueChanged += m_bearingWidthParameterCore_ValueChanged;
                    m_bearingWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingWidthParameterCore));
                }

                return m_bearingWidthParameterCore;
            }
        }

        /// <summary>
        /// Copied onto every bearing, as for the height.
        /// </summary>
        void m_bearingWidthParameterCore_ValueChanged(object sender, EventArgs e)
        {
            SetBearingWidthOnAll();
        }

        BParameter<IBLength> BearingWidthParameter
        {
            get
            {
                if (!Parameters.Contains(BearingWidthParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingWidthParameterCore;
            }
            

        }
        #endregion

       

        #region Parameter NBearings
        BParameter<IBNumber> m_nBearingsParameterCore;
        /// <summary>
        /// Unlike the length parameters, the count uses a number parameter with its own range
        /// validation instead of the maximum-length check.
        /// </summary>
        protected virtual BParameter<IBNumber> NBearingsParameterCore
        {
            get
            {
                if (m_nBearingsParameterCore == null)
                {
                    m_nBearingsParameterCore = new BParameter<IBNumber>(this, "Bearings_NBearings", BParameterSymbol.NBearings,
                        "Dimensions");
                    m_nBearingsParameterCore.ValueChanged += m_nBearingsParameterCore_ValueChanged;
                    // Values outside 1 to MAX_NBearings are rejected by
                    // NBearingsParameterStrongValidation.
                    m_nBearingsParameterCore.AddValidationFunction(NBearingsParameterStrongValidation);
                }

                return m_nBearingsParameterCore;
            }
        }

        /// <summary>
        /// Does nothing while Initializing is set; the constructor calls GenerateBearings itself
        /// after setting the count.
        /// </summary>
        void m_nBearingsParameterCore_ValueChanged(object sender, EventArgs e)
        {
            if (Initializing)
                return;

            GenerateBearings();
        }
        /// <summary>
        /// Brings both child lists to NBearings entries by adding or removing at the end, then
        /// recomputes spacing and pedestal heights. When the count already matches it returns
        /// before recomputing. For example, going from 4 to 2 removes the fourth and then the third
        /// bearing and pedestal, and going from 2 to 4 adds bearings numbered 3 and 4.
        /// </summary>
        void GenerateBearings()
        {
            //enough
            if (m_bearings.Count == NBearings)
                return;

            if (m_bearings.Count < NBearings)
            {
                //add
                for (int i = m_bearings.Count; i < NBearings; i++)
                {
                    // Bearings are numbered from 1, one past the current count.
                    var b = new BBearing(this, (m_bearings.Count + 1));
                    m_bearings.Add(b);
                    if (m_bearings.Count > 1)
                    {
                        // Each later bearing copies the first bearing's family name and the
                        // set-wide sizes, so all bearings match the first.
                        m_bearings[(m_bearings.Count - 1)].FamilyName = m_bearings[0].FamilyName;
                        SetParameterValuesOn(m_bearings[(m_bearings.Count - 1)]);
                    }
                    else if (m_bearings.Count == 1)
                    {
                        // Only the first bearing reports family type changes to the set;
                        // b_FamilyTypeNameChanged then pulls that bearing's sizes into the set
                        // parameters.
                        b.FamilyTypeNameChanged += b_FamilyTypeNameChanged;
                    }

                    // A pedestal is added alongside each bearing and numbered the same way, so
                    // both lists keep the same length.
                    var o = new BBearingPedestal(this, (m_BearingPedestals.Count + 1));
                    m_BearingPedestals.Add(o);
                    if (m_BearingPedestals.Count > 1)
                    {
                        // Pedestals after the first take the set-wide sizes; the first keeps its
                        // own, which the constructor reads back.
                        SetParameterValuesOn(m_BearingPedestals[(m_BearingPedestals.Count - 1)]);
                    }
                }

            }
            else if (m_bearings.Count > NBearings)
            {
                while (m_bearings.Count > NBearings)
                {
                    // Bearings and pedestals are removed in pairs from the end, so the remaining
                    // pairs keep their numbers.
                    m_bearings.RemoveAt(m_bearings.Count - 1);
                    m_BearingPedestals.RemoveAt(m_BearingPedestals.Count - 1);
                }
            }

            CalculateBearingDistance();
            CalculateBearingPedestals();
        }

        /// <summary>
        /// Copies the first bearing's new sizes into the set's parameters; their change handlers
        /// then copy them onto every bearing, so a family type change on the first bearing resizes
        /// the whole set. The cast relies on this handler being attached only to bearings.
        /// </summary>
        void b_FamilyTypeNameChanged(object sender, EventArgs e)
        {
            var b = (BBearing)(sender);

            BearingDepth = b.Depth;
            BearingHeight = b.Height;
            BearingWidth = b.Width;
        }

        /// <summary>
        /// Accepts counts from 1 to MAX_NBearings inclusive; with the limit of 30, 0 and 31 both
        /// fail. A fractional value inside the range passes, and the NBearings getter then drops
        /// its fraction.
        /// </summary>
        public virtual bool NBearingsParameterStrongValidation(IBParameter param, double value)
        {
            if (value < 1)
                return false;
            if (value > MAX_NBearings)
                return false;

            return true;
        }

        BParameter<IBNumber> NBearingsParameter
        {
            get
            {
                if (!Parameters.Contains(NBearingsParameterCore))
                    return BParameter<IBNumber>.Empty;

                return NBearingsParameterCore;
            }
        }

        #endregion

        #region Parameter BearingDistance

        BParameter<IBLength> m_bearingDistanceParameterCore;
        protected virtual BParameter<IBLength> BearingDistanceParameterCore
        {
            get
            {
                if (m_bearingDistanceParameterCore == null)
                {
                    m_bearingDistanceParameterCore = new BParameter<IBLength>(this, "Bearings_BearingDistance",
                        BParameterSymbol.BearingDistance, "Dimensions");
                    // Read-only because CalculateBearingDistance derives the value from the
                    // available width and the count.
                    m_bearingDistanceParameterCore.ReadOnly = true;
                    m_bearingDistanceParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_bearingDistanceParameterCore));
                    m_bearingDistanceParameterCore.ValueChanged += m_bearingDistanceParameterCore_ValueChanged;
                }

                return m_bearingDistanceParameterCore;
            }
        }

        void m_bearingDistanceParameterCore_ValueChanged(object sender, EventArgs args)
        {

        }

        BParameter<IBLength> BearingDistanceParameter
        {
            get
            {
                if (!Parameters.Contains(BearingDistanceParameterCore))
                    return BParameter<IBLength>.Empty;

                return BearingDistanceParameterCore;
            }

        }


        #endregion

        #region Parameter LeftmostBearingOffset

        BParameter<IBLength> m_leftmostBearingOffsetParameterCore;
        protected virtual BParameter<IBLength> LeftmostBearingOffsetParameterCore
        {
            get
            {
                if (m_leftmostBearingOffsetParameterCore == null)
                {
                    m_leftmostBearingOffsetParameterCore = new BParameter<IBLength>(this,
                        "Bearings_LeftmostBearingOffset", BParameterSymbol.LeftmostBearingOffset, "Dimensions");
                    m_leftmostBearingOffsetParameterCore.ValueChanged += m_leftmostBearingOffsetParameterCore_ValueChanged;
                    m_leftmostBearingOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostBearingOffsetParameterCore));
                }

                return m_leftmostBearingOffsetParameterCore;
            }
        }

        /// <summary>
        /// The offsets change the available width from GetWidth, so only the spacing is recomputed.
        /// </summary>
        void m_leftmostBearingOffsetParameterCore_ValueChanged(object sender, EventArgs e)
        {
            CalculateBearingDistance();
        }

        BParameter<IBLength> LeftmostBearingOffsetParameter
        {
            get
            {
                if (!Parameters.Contains(LeftmostBearingOffsetParameterCore))
                    return BParameter<IBLength>.Empty;

                return LeftmostBearingOffsetParameterCore;
            }

        }
        #endregion

        #region Parameter RightmostBearingOffset

        BParameter<IBLength> m_rightmostBearingOffsetParameterCore;
        protected virtual BParameter<IBLength> RightmostBearingOffsetParameterCore
        {
            get
            {
                if (m_rightmostBearingOffsetParameterCore == null)
                {
                    m_rightmostBearingOffsetParameterCore = new BParameter<IBLength>(this,
                        "Bearings_RightmostBearingOffset", BParameterSymbol.RightmostBearingOffset, "Dimensions");
                    m_rightmostBearingOffsetParameterCore.ValueChanged += m_rightmostBearingOffsetParameterCore_ValueChanged;
                    m_rightmostBearingOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostBearingOffsetParameterCore));
                }

                return m_rightmostBearingOffsetParameterCore;
            }
        }

        /// <summary>
        /// Recomputes spacing, as for the left offset.
        /// </summary>
        void m_rightmostBearingOffsetParameterCore_ValueChanged(object sender, EventArgs e)
        {
            CalculateBearingDistance();
        }

        BParameter<IBLength> RightmostBearingOffsetParameter
        {
            get
            {
                if (!Parameters.Contains(RightmostBearingOffsetParameterCore))
                    return BParameter<IBLength>.Empty;

                return RightmostBearingOffsetParameterCore;
            }

        }
        #endregion

        #endregion  //Parameters

        #region IBDataModelElement - The methods that implements the attribute and behavior of the IBDataModelElement interface

        /// <summary>
        /// Implements the interface member for streaming (serialize) all parameters in __info__ to be consumed by the platform
        /// </summary>
        /// <param name="info">The serialization info</param>
        /// <param name="context">The serialization context</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes both child lists after the base data, under the names that OnCreating reads
            // back.
            base.GetObjectData(info, context);
            BEx.Serialize(info, context, BearingsPropertyName, m_bearings);
            BEx.Serialize(info, context, BearingPedestalsPropertyName, m_BearingPedestals);
        }

        #endregion //DataModelElement

        #region Geometric methods

        /// <summary>
        /// Checks if the bearings do not surpass the valid region in the road
        /// </summary>
        /// <param name="nbearings">Number of Bearings</param>
        /// <param name="leftmostbearingOffset">Offset of the leftmost bearing</param>
        /// <param name="rightmostbearingOffset">Offset of the rightmost bearingOffset</param>
        /// <returns>True if it's valid, false otherwise</returns>
        public bool CheckNBearingsAndOffsets(int nbearings, double leftmostbearingOffset, double rightmostbearingOffset)
        {
            // The available width given by the candidate offsets must hold nbearings whole
            // pedestals side by side. For example, a width of 10 with pedestals 3 wide holds
            // floor(3.33) = 3 pedestals, so 4 bearings fail and 3 pass.
            var width = GetWidth(leftmostbearingOffset, rightmostbearingOffset);
            // When the pedestal width or the available width is zero or negative, no check is made
            // and the combination counts as valid.
            if (BearingPedestalWidth > 0 && width > 0)
            {
                var nPedestals = width / BearingPedestalWidth;
                if (nbearings > Math.Floor(nPedestals))
                    return false;
            }
            return true;
        }

        #endregion

        #region IBModelElement Members
        /// <summary>
        /// Yields the core parameters, not the wrappers, in a fixed order; because this is an
        /// iterator, enumerating it creates any parameter that has not been built yet.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            yield return BearingPedestalWidthParameterCore;
            yield return BearingPedestalMinHeightParameterCore;
            yield return BearingPedestalDepth1ParameterCore;
            yield return BearingPedestalDepth2ParameterCore;
            yield return BearingHeightParameterCore;
            yield return BearingDepthParameterCore;
            yield return BearingWidthParameterCore;
            yield return NBearingsParameterCore;
            yield return BearingDistanceParameterCore;
            yield return LeftmostBearingOffsetParameterCore;
            yield return RightmostBearingOffsetParameterCore;
        }

        #endregion

        #region BModelElement members

        #region Card and family methods

        /// <summary>
        /// Sets the values of the bearing parameters o the supplied bearing
        /// </summary>
        /// <param name="b">A bearing instance</param>
        protected virtual void SetParameterValuesOn(BBearing b)
        {
            // Copies the set-wide sizes and the station onto one bearing; GenerateBearings uses it
            // for every bearing after the first.
            b.Depth = BearingDepth;
            b.Width = BearingWidth;
            b.Height = BearingHeight;
            b.Station = Station;
        }

        protected virtual void SetParameterValuesOn(BBearingPedestal bs)
        {
            bs.Depth1 = BearingPedestalDepth1;
            bs.Depth2 = BearingPedestalDepth2;
            // The set-wide width is split evenly between the two half-widths; for example 1.2
            // becomes 0.6 and 0.6, matching the sum the constructor takes.
            bs.Width1 = BearingPedestalWidth / 2;
            bs.Width2 = BearingPedestalWidth / 2;
            bs.Station = Station;
        }

        #endregion

        #region Associated Elements

        /// <summary>
        /// Key under which the bearing list is serialized and deserialized.
        /// </summary>
        protected string BearingsPropertyName = "Bearings";
        /// <summary>
        /// Readonly, so deserialization fills this same list instead of replacing it.
        /// </summary>
        readonly List<BBearing> m_bearings = new List<BBearing>();
        /// <summary>
        /// Gets a read-only collection of bearings
        /// </summary>
        /// <returns>A collection of bearings</returns>
        public ReadOnlyCollection<BBearing> GetBearings()
        {
            // A read-only view over the live list, so it reflects later additions and removals.
            return m_bearings.AsReadOnly();
        }

        /// <summary>
        /// Key under which the pedestal list is serialized and deserialized.
        /// </summary>
        protected string BearingPedestalsPropertyName = "BearingPedestals";
        readonly List<BBearingPedestal> m_BearingPedestals = new List<BBearingPedestal>();

        /// <summary>
        /// Gets a read-only collection of bearing pedestals
        /// </summary>
        /// <returns>A collection of bearing pedestals</returns>
        public ReadOnlyCollection<BBearingPedestal> GetBearingPedestals()
        {
            return m_BearingPedestals.AsReadOnly();
        }

        /// <summary>
        /// Available width with the set's current offsets.
        /// </summary>
        public double GetWidth()
        {
            return GetWidth(LeftmostBearingOffset, RightmostBearingOffset);
        }
        
        /// <summary>
        /// Takes the cross-section at the support's station and skew, picks the road distance for
        /// the set's side (the sum of both distances for Both), and subtracts the two offsets. For
        /// example, Both with 6 on the left, 5 on the right and offsets of 1 and 1 gives 11 - 2 =
        /// 9. For any other side value the distance stays 0 and the result is minus the sum of the
        /// offsets.
        /// </summary>
        public double GetWidth(double leftmostbearingOffset, double rightmostBearingOffset)
        {
            var cs = Bridge.RoadWrapper.GetCrossSection(Parent.Station, Parent.SkewAngleForCrossSection);
            double b = 0;
            if (Side == BElementSide.Left)
            {
                b = cs.DistanceLeft;
            }
            if (Side == BElementSide.Right)
            {
                b = cs.DistanceRight;
            }
            if (Side == BElementSide.Both)
            {
                b = (cs.DistanceLeft + cs.DistanceRight);
            }
            return b - leftmostbearingOffset - rightmostBearingOffset;
        }

        private void SetBearingPedestalWidthOnAll()
        {
            // Both halves get half of the full width, as in SetParameterValuesOn.
            foreach (var bp in GetBearingPedestals())
            {
                bp.Width1 = BearingPedestalWidth / 2;
                bp.Width2 = BearingPedestalWidth / 2;
            }
        }

        private void SetBearingPedestalDepth1OnAll()
        {
            foreach (var bp in GetBearingPedestals())
            {
                bp.Depth1 = BearingPedestalDepth1;
            }
        }

        private void SetBearingPedestalDepth2OnAll()
        {
            foreach (var bp in GetBearingPedestals())
            {
                bp.Depth2 = BearingPedestalDepth2;
            }
        }

        private void SetBearingHeightOnAll()
        {
            foreach (var b in GetBearings())
            {
                b.Height = BearingHeight;
            }
        }

        private void SetBearingDepthOnAll()
        {
            foreach (var b in GetBearings())
            {
                b.Depth = BearingDepth;
            }
        }

        private void SetBearingWidthOnAll()
        {
            foreach (var b in GetBearings())
            {
                b.Width = BearingWidth;
            }
        }

        /// <summary>
        /// Yields all bearings first and then all pedestals.
        /// </summary>
        public override IEnumerable<BElement> GetElements()
        {
            foreach (var b in m_bearings)
            {
                yield return b;
            }
            foreach (var pedestal in m_BearingPedestals)
            {
                yield return pedestal;
            }
        }

        /// <summary>
        /// Calculates the bearingPedestal parameters 
        /// </summary>
        public void CalculateBearingPedestals()
        {
            // Runs the full calculation and discards the central height.
            double centralHeight;
            CalculateBearingPedestals(out centralHeight);
        }

        /// <summary>
        /// Calculates the distance between bearings
        /// </summary>
        public void CalculateBearingDistance()
        {
            // Spreads the available width over the gaps between NBearings bearings; 9 across 4
            // bearings gives gaps of 3. A single bearing has no gap and gets 0, which also avoids
            // dividing by zero.
            var avalWidth = GetWidth();
            if (NBearings == 1)
            {
                BearingDistance = 0.0;
                return;
            }
            BearingDistance = avalWidth / (NBearings - 1);

        }

        /// <summary>
        /// Calculates the bearingPedestal parameters (height of vertices) and returns the height threshold
        /// </summary>
        public void CalculateBearingPedestals(out double centralHeight)
        {
            // Only a support in the two-slope category changes pedestal heights; for any other
            // support, centralHeight stays at the minimum height and the pedestals keep their
            // current corner heights.
            var cs = Bridge.RoadWrapper.GetCrossSection(Parent.Station, Parent.SkewAngleForCrossSection);
            centralHeight = BearingPedestalMinHeight;

            if (Parent.Categories.Contains(ElementCategory.BElementCategory.Slope.Sub.TwoSlopes))
            {
                // The rise of each slope across the full pedestal width is that width times the
                // tangent of the slope's absolute angle.
                var leftAngularWidth = BearingPedestalWidth * Math.Tan(Math.Abs(cs.AngleLeft));
                var rightAngularWidth = BearingPedestalWidth * Math.Tan(Math.Abs(cs.AngleRight));
                // heightDiff ends up as half the difference between the steeper and the flatter
                // rise; centralHeight adds half the steeper rise, and the flatter rise is raised
                // by heightDiff. For example, width 2 with tangents of 0.03 on the left and 0.02
                // on the right gives rises of 0.06 and 0.04, heightDiff 0.01, centralHeight equal
                // to the minimum plus 0.03, and a right rise of 0.05. With equal angles heightDiff
                // is 0.
                var heightDiff = Math.Abs(cs.AngleLeft) > Math.Abs(cs.AngleRight)
                    ? leftAngularWidth - rightAngularWidth
                    : rightAngularWidth - leftAngularWidth;
                heightDiff /= 2;
                centralHeight += (Math.Abs(cs.AngleLeft) > Math.Abs(cs.AngleRight))
                    ? leftAngularWidth / 2
                    : rightAngularWidth / 2;
                if (Math.Abs(cs.AngleLeft) > Math.Abs(cs.AngleRight))
                {
                    rightAngularWidth += heightDiff;
                }
                else
                {
                    leftAngularWidth += heightDiff;
                }
                // Every pedestal gets the same corner heights; a set whose Side is Both is not
                // changed by this loop.
                foreach (var bp in GetBearingPedestals())
                {

                    // A negative left angle puts the rise on H1, otherwise on H3. When the left
                    // slope is the flatter one, the corner at minimum height is also raised by
                    // heightDiff. H2 copies H1 and H4 copies H3, so the four corners form two
                    // equal pairs.
                    if (Side == BElementSide.Left)
                    {
                        if (cs.AngleLeft < 0.0)
                        {
                            bp.H1 = BearingPedestalMinHeight + leftAngularWidth;
                            bp.H3 = BearingPedestalMinHeight;
                            if (Math.Abs(cs.AngleLeft) < Math.Abs(cs.AngleRight))
                            {
                                bp.H3 += heightDiff;
                            }
                        }
                        else
                        {
                            bp.H1 = BearingPedestalMinHeight;
                            bp.H3 = BearingPedestalMinHeight + leftAngularWidth;
                            if (Math.Abs(cs.AngleLeft) < Math.Abs(cs.AngleRight))
                            {
                                bp.H1 += heightDiff;
                            }
                        }

                        bp.H2 = bp.H1;
                        bp.H4 = bp.H3;
                    }
                    // Mirrors the left-side case: a positive right angle puts the rise on H1,
                    // otherwise on H3, and the corner at minimum height gets heightDiff when the
                    // right slope is the flatter one.
                    if (Side == BElementSide.Right)
                    {
                        if (cs.AngleRight > 0.0)
                        {
                            bp.H1 = BearingPedestalMinHeight + rightAngularWidth;
                            bp.H3 = BearingPedestalMinHeight;
                            if (Math.Abs(cs.AngleLeft) > Math.Abs(cs.AngleRight))
                            {
                                bp.H3 += heightDiff;
                            }
                        }
                        else
                        {
                            bp.H1 = BearingPedestalMinHeight;
                            bp.H3 = BearingPedestalMinHeight + rightAngularWidth;
                            if (Math.Abs(cs.AngleLeft) > Math.Abs(cs.AngleRight))
                            {
                                bp.H1 += heightDiff;
                            }
                        }

                        bp.H4 = bp.H3;
                        bp.H2 = bp.H1;
                    }
                }
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The side decides which road distance GetWidth uses, so every change of side recomputes
        /// the spacing.
        /// </summary>
        public override BElementSide Side
        {
            get
            {
                return base.Side;
            }
            set
            {
                base.Side = value;
                CalculateBearingDistance();
            }
        }

        /// <summary>
        /// Joins the parent's name, the localized element name and a localized side word; for Both,
        /// no side word is added.
        /// </summary>
        public override string Name
        {
            get
            {
                string side = "";
                if (Side == BElementSide.Left)
                {
                    side = Resources.Strings.Bridge.BElementSide_Left;
                }
                if (Side == BElementSide.Right)
                {
                    side = Resources.Strings.Bridge.BElementSide_Right;
                }
                return Parent.Name + ", " + Resources.Strings.Bridge.ElementName_BBearingSet + " " + side;
            }
        }

        public override bool EnableBElementWithFirstMechanism
        {
            get { return false; }
        }

        /// <summary>
        /// Returns early on an unchanged value, so a repeated notification from the parent does no
        /// work. Otherwise the new station is copied onto every bearing and pedestal before spacing
        /// and heights are recomputed; note that those calculations read the parent's station, not
        /// this one.
        /// </summary>
        public override double Station
        {
            get
            {
                return base.Station;
            }
            set
            {
                if (value == base.Station)
                    return;

                base.Station = value;
                foreach (var b in m_bearings)
                {
                    b.Station = Station;
                }
                foreach (var o in m_BearingPedestals)
                {
                    o.Station = Station;
                }

                CalculateBearingDistance();
                CalculateBearingPedestals();
            }
        }

        /// <summary>
        /// Always reports the parent's skew. The setter ignores the value it is given and only
        /// recomputes spacing and pedestal heights, which read the parent's skew through the
        /// cross-section.
        /// </summary>
        public override double SkewAngle
        {
            get
            {
                return Parent.SkewAngle;
            }
            set
            {
                CalculateBearingDistance();
                CalculateBearingPedestals();
            }
        }

        /// <summary>
        /// Defaults read once from BDefaultValue when the type is initialized and used by the
        /// constructor.
        /// </summary>
        private static double DefaultBearingPedestalMinHeight = BDefaultValue.Bridge.BBearingSet.DefaultBearingPedestalMinHeight;
        private static double DefaultLeftmostBearingOffset = BDefaultValue.Bridge.BBearingSet.DefaultLeftmostBearingOffset;
        private static double DefaultRightmostBearingOffset = BDefaultValue.Bridge.BBearingSet.DefaultRightmostBearingOffset;
        #endregion

        #endregion //BModelElement
        #region Properties

        /// <summary>
        /// Gets or sets the number of bearings
        /// </summary>
        public int NBearings
        {
            // The parameter value is cast to int, so any fraction is dropped.
            get { return (int)NBearingsParameter.Value; }
            set { NBearingsParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the bearing pedestal width
        /// </summary>
        public double BearingPedestalWidth
        {
            // Full width of one pedestal; each pedestal stores it as two equal halves. Setting it
            // runs the width change handler.
            get { return BearingPedestalWidthParameter.Value; }
            set { BearingPedestalWidthParameter.Value = value; }
        }

        /// <summary>
        /// Gets or sets the bearingPedestal depth1
        /// </summary>
        public double BearingPedestalDepth1
        {
            get { return BearingPedestalDepth1Parameter.Value; }
            set { BearingPedestalDepth1Parameter.Value = value; }
        }

        /// <summary>
        /// Gets or sets the bearingPedestal depth2
        /// </summary>
        public double BearingPedestalDepth2
        {
            get { return BearingPedestalDepth2Parameter.Value; }
            set { BearingPedestalDepth2Parameter.Value = value; }
        }

        /// <summary>
        /// Gets or sets the bearingPedestal minimum height
        /// </summary>
        public double BearingPedestalMinHeight
        {
            // Setting it recomputes the pedestal corner heights through the parameter's change
            // handler.
            get { return BearingPedestalMinHeightParameter.Value; }
            set { BearingPedestalMinHeightParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the height of the "vertical" part of the bearing
        /// </summary>
        public double BearingHeight
        {
            get { return BearingHeightParameter.Value; }
            set { BearingHeightParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the lateral width of the bearing. Parallel to longitudinal axis
        /// </summary>
        public double BearingWidth
        {
            get { return BearingWidthParameter.Value; }
            set { BearingWidthParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the transversal width of the bearing. Parallel to transversal axis
        /// </summary>
        public double BearingDepth
        {
            get { return BearingDepthParameter.Value; }
            set { BearingDepthParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the beginning offset between the leftmost bearing and the beginning of the continuous deck
        /// </summary>
        public double LeftmostBearingOffset
        {
            // Setting either offset recomputes BearingDistance through the parameter's change
            // handler.
            get { return LeftmostBearingOffsetParameter.Value; }
            set { LeftmostBearingOffsetParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the ending offset between the rightmost bearing and the ending of the continuous deck
        /// </summary>
        public double RightmostBearingOffset
        {
            get { return RightmostBearingOffsetParameter.Value; }
            set { RightmostBearingOffsetParameter.Value = value; }
        }
        /// <summary>
        /// Gets or sets the distance between bearings
        /// </summary>
        public double BearingDistance
        {
            // Written by CalculateBearingDistance; the underlying parameter is marked read-only.
            get { return BearingDistanceParameter.Value; }
            set { BearingDistanceParameter.Value = value; }
        }

        #endregion

        #region IBOnSupportElementSet Members

        /// <summary>
        /// The members of this interface expose the set's parameters through the wrapper
        /// properties, so each returns the empty parameter when Parameters lacks the real one.
        /// </summary>
        public BSupport Support
        {
            get { return Parent; }
        }

        public IBParameter ElementDistanceParameter
        {
            get { return BearingDistanceParameter; }
        }

        public BCrossSection CrossSection
        {
            get { return Parent.CrossSection; }
        }

        public IBParameter ElementWidthParameter
        {
            get { return BearingPedestalWidthParameter; }
        }

        public IBParameter NOfElementsParameter
        {
            get { return NBearingsParameter; }
        }

        public IBParameter RightElementOffsetParameter
        {
            get { return RightmostBearingOffsetParameter; }
        }

        public IBParameter LeftElementOffsetParameter
        {
            get { return LeftmostBearingOffsetParameter; }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Upper bound used by NBearingsParameterStrongValidation; it is a mutable static shared by
        /// every set.
        /// </summary>
        public static int MAX_NBearings = 30;

        #endregion

        #region Validation

        public override bool IsCollection => true;

        private BElementValidator2 _validator;
        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        public BElementValidator2 Validator => _validator ?? (_validator = new BElementValidator2(this));

        /// <summary>
        /// Returns the element it is given and ignores the messages.
        /// </summary>
        [Obsolete]
        protected BElement BearingSet_Validation(BElement element, BElementMessages errorMessages)
        {
            return element;
        }

        #endregion
    }
}
