/*
 * Drives the Revit family for a box girder deck. It chooses a default family from the deck
 * category and, for each cross section, adds the left and right overhangs, corrected for skew, to
 * the parameters the base class sets. Family placement and the remaining parameter handling come
 * from BMassDeckRevit; this class only overrides the path choice and the per-section update.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Geometry;
using System;

namespace REX.DBridgesBoxGirder.Bridge.Revit
{
    public class BoxGirderDeckRevit : BMassDeckRevit<BoxGirderDeck>
    {
        #region Fields

        /// <summary>
        /// Both defaults are taken once from the shared static paths when the instance is created.
        /// </summary>
        private BDefaultPathRevit m_defaultFamily_VariableHeight = DefaultFamilyPathsRevit.BoxGirderDeck.InconstHeight.Single;
        private BDefaultPathRevit m_defautlFamily_Flat = DefaultFamilyPathsRevit.BoxGirderDeck.Flat.Single;
        #endregion

        #region Constructor

        public BoxGirderDeckRevit(BoxGirderDeck element)
            : base(element)
        {
            // Intentionally left empty.
        }
        #endregion

        #region Public

        public override bool UpdateFamilyParameters()
        {
            return base.UpdateFamilyParameters();
        }

        public override bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            // The non-short-circuit & runs all three setters even if one fails, and the result is
            // true only when all of them succeed. Each overhang is divided by the cosine of the
            // section's skew angle, so 2 at a skew of 0.5 becomes about 2.28.
            return base.UpdateFamilyParameters(crossSection)
                & SetFamilyParameter(Element.GetParameterByBridgeName("LeftOverhang"), Element.LeftOverhang / Math.Cos(crossSection.SkewAngle))
                & SetFamilyParameter(Element.GetParameterByBridgeName("RightOverhang"), Element.RightOverhang / Math.Cos(crossSection.SkewAngle));
        }
        #endregion

        #region Protected

        protected override void UpdateDefaultFamilyPaths()
        {
            // VariableHeight is checked before Flat, so an element in both categories gets the
            // variable-height family; any other category set, such as constant height alone,
            // throws.
            if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
            {
                DefaultBothCore = m_defaultFamily_VariableHeight;
            }
            else if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
            {
                DefaultBothCore = m_defautlFamily_Flat;
            }
            else
                throw new Exception("Invalid category set for BoxGirderDeck, can not determine default family path");
        }
        #endregion
    }
}
