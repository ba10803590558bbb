/*
 * Adds haunch settings (minimum height, width, angle and an angle-related height) to a mass deck.
 * Each setting is a parameter built lazily on first access, with a default value and validation
 * functions. The public double properties read and write through private accessors, which fall
 * back to BParameter.Empty when the core parameter is not in Parameters. GetParameters lists the
 * base parameters, then minimum height and width. It adds the angle parameter and the
 * angled-height parameter only when the matching haunch category is present.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace REX.Bridges.Common.Bridge
{
    /// <summary>
    /// The protected (SerializationInfo, StreamingContext) constructor below pairs with this
    /// attribute so the base class's custom serialization can rebuild the deck.
    /// </summary>
    [Serializable]
    public class BDeckWithHaunches : BMassDeck
    {
        /// <summary>
        /// No parameter is created here; each haunch parameter is built the first time its Core
        /// property is read.
        /// </summary>
        public BDeckWithHaunches(BBridge bridge) : base(bridge) { }
        #region Creation

        protected override void OnCreating()
        {
            // Sets the starting categories for a new deck: two slopes, constant-height deck,
            // straight haunch and the deck element type.
            Preset(BElementCategory.Slope.Super.TwoSlopes,
                   BElementCategory.Deck.Type.ConstantHeight,
                   BElementCategory.Haunch.Type.Straight,
                   BElementCategory.BElement.Type.Deck);

            PresetVisibleTypes(BElementCategory.Haunch.Type.Straight.ElementCategoryType);
        }

        #endregion

        #region Deserialization

        /// <summary>
        /// Only the base restores state; the lazy parameter fields stay null until first access,
        /// which rebuilds them with their defaults.
        /// </summary>
        protected BDeckWithHaunches(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #endregion

        #region Parameters       

        private BParameter<IBLength> m_HaunchMinHeightParameterCore;
        /// <summary>
        /// Protected virtual so a subclass can return a differently configured parameter; the
        /// getter creates and caches it once.
        /// </summary>
        protected virtual BParameter<IBLength> HaunchMinHeightParameterCore
        {
            get
            {
                if (m_HaunchMinHeightParameterCore == null)
                {
                    m_HaunchMinHeightParameterCore = new BParameter<IBLength>(this, "HaunchMinHeight", BParameterSymbol.HaunchMinHeight, "Haunch");
                    // The max-length check is registered before the default is assigned and the
                    // positivity check after it, so the default is set while only the first check
                    // is in place.
                    m_HaunchMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_HaunchMinHeightParameterCore));
                    m_HaunchMinHeightParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchMinHeight;
                    m_HaunchMinHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_HaunchMinHeightParameterCore));
                }
                return m_HaunchMinHeightParameterCore;
            }
        }
        /// <summary>
        /// When the core parameter is not in Parameters, this returns BParameter.Empty, so
        /// HaunchMinHeight reads and writes that placeholder instead of the real parameter.
        /// </summary>
        private BParameter<IBLength> HaunchMinHeightParameter
        {
            get
            {
                if (!Parameters.Contains(HaunchMinHeightParameterCore))
                    return BParameter<IBLength>.Empty;
                return HaunchMinHeightParameterCore;
            }
        }

        private BParameter<IBLength> m_HaunchWidthParameterCore;
        protected virtual BParameter<IBLength> HaunchWidthParameterCore
        {
            get
            {
                if (m_HaunchWidthParameterCore == null)
                {
                    m_HaunchWidthParameterCore = new BParameter<IBLength>(this, "HaunchWidth", BParameterSymbol.HaunchWidth, "Haunch");
                    // Unlike the minimum-height parameter, the default width is assigned before
                    // either validation function is registered.
                    m_HaunchWidthParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchWidth;
                    m_HaunchWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_HaunchWidthParameterCore));
                    m_HaunchWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(m_HaunchWidthParameterCore));
                    
                }
                return m_HaunchWidthParameterCore;
            }
        }
        private BParameter<IBLength> HaunchWidthParameter
        {
            get
            {
                if (!Parameters.Contains(HaunchWidthParameterCore))
                    return BParameter<IBLength>.Empty;
                return HaunchWidthParameterCore;
            }
        }

        private BParameter<IBAngle> m_HaunchAngleParameterCore;
        protected virtual BParameter<IBAngle> HaunchAngleParameterCore
        {
            get
            {
                // ANGULO
                if (m_HaunchAngleParameterCore == null)
                {
                    m_HaunchAngleParameterCore = new BParameter<IBAngle>(this, "HaunchAngle", BParameterSymbol.HaunchAngle, "Haunch");
                    m_HaunchAngleParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchAngle;
                    // The angle has no length checks; its only validation is the range test in the
                    // method below.
                    m_HaunchAngleParameterCore.AddValidationFunction(this.m_HaunchAngleParameterCore_StrongValidation);
                }
                return m_HaunchAngleParameterCore;
            }
        }
        /// <summary>
        /// Accepts angles in radians from 15 degrees (about 0.2618) to pi/2 (about 1.5708), both
        /// ends included. For example, 0.2 fails because it is below 0.2618, 1.0 passes, and 1.6
        /// fails because it is above pi/2.
        /// </summary>
        private bool m_HaunchAngleParameterCore_StrongValidation(IBParameter param, double value)
        {
            bool allOk = true;
            if ((value < BExMath.DegToRadians(15)) || (value > Math.PI / 2))
            {
                allOk = false;
            }
            return allOk;
        }

        private BParameter<IBAngle> HaunchAngleParameter
        {
            get
            {
                if (!Parameters.Contains(HaunchAngleParameterCore))
                    return BParameter<IBAngle>.Empty;
                return HaunchAngleParameterCore;
            }
        }


        private BParameter<IBLength> m_HaunchHeightWithAngleParameterCore;
        protected virtual BParameter<IBLength> HaunchHeightWithAngleParameterCore
        {
            get
            {
                if (m_HaunchHeightWithAngleParameterCore == null)
                {
                    // This parameter gets only a max-length check and no positivity check, unlike
                    // minimum height and width.
                    m_HaunchHeightWithAngleParameterCore = new BParameter<IBLength>(this, "TopHeight", BParameterSymbol.HaunchHeightWithAngle, "Haunch");
                    m_HaunchHeightWithAngleParameterCore.Value = BDefaultValue.Bridge.BHaunch.DefaultHaunchHeightWithAngle;
                    m_HaunchHeightWithAngleParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_HaunchHeightWithAngleParameterCore));
                }
                return m_HaunchHeightWithAngleParameterCore;
            }
        }
        private BParameter<IBLength> HaunchHeightWithAngleParameter
        {
            get
            {
                if (!Parameters.Contains(HaunchHeightWithAngleParameterCore))
                    return BParameter<IBLength>.Empty;
                return HaunchHeightWithAngleParameterCore;
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Base parameters come first, then minimum height and width, which are always yielded. The
        /// angle parameter is yielded only under the AngleOnly haunch category and the angled
        /// height only under AngleAndStraight, so neither appears for the straight haunch preset in
        /// OnCreating.
        /// </summary>
        public override IEnumerable<IBParameter> GetParameters()
        {
            foreach (var param in base.GetParameters())
            {
                yield return param;
            }

            yield return HaunchMinHeightParameterCore;
            yield return HaunchWidthParameterCore;

            // Parámetro de ángulo
            if (Categories.Contains(BElementCategory.Haunch.Type.AngleOnly))
            {
                yield return HaunchAngleParameterCore;
            }

        

            if (Categories.Contains(BElementCategory.Haunch.Type.AngleAndStraight))
            {
                yield return HaunchHeightWithAngleParameterCore;
            }
        }

        #endregion

        #region Parameters Values

        /// <summary>
        /// Like the other three properties, this goes through the filtered accessor, so it uses
        /// BParameter.Empty whenever the core parameter is not in Parameters.
        /// </summary>
        public double HaunchMinHeight
        {
            get { return this.HaunchMinHeightParameter.Value; }
            set { this.HaunchMinHeightParameter.Value = value; }
        }

        public double HaunchWidth
        {
            get { return this.HaunchWidthParameter.Value; }
            set { this.HaunchWidthParameter.Value = value; }
        }

        public double HaunchAngle
        {
            get { return this.HaunchAngleParameter.Value; }
            set { this.HaunchAngleParameter.Value = value; }
        }

        public double HaunchHeightWithAngle
        {
            get { return this.HaunchHeightWithAngleParameter.Value; }
            set { this.HaunchHeightWithAngleParameter.Value = value; }
        }
        #endregion
    }
}
