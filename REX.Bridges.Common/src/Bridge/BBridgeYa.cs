/*
 * Decides which bridge elements can be customized and which preview images go with each of them.
 * GetCustomizableElements walks the whole element tree for creatable elements and leaves out
 * bearing pedestals and haunches. GetCustomizableElementImages first yields the image from
 * GetElementCategoriesImage when it is not null. It then adds images picked from the element's
 * type and its categories for abutments, piers, mass barriers and decks with haunches.
 */
namespace REX.Bridges.Common.Bridge
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Collections;
    using Bridge.Interfaces;
    using ElementCategory;
    using Extension;
    using Geometry;
    using Resources;
    using Utilities;

    public abstract partial class BBridge
    {
        #region ElementsYa
        /// <summary>
        /// This is a deferred iterator, so the element tree is walked again each time the result is
        /// enumerated.
        /// </summary>
        public virtual IEnumerable<BElement> GetCustomizableElements()
        {
            foreach (var element in this.GetElements().GetAll().GetCreatable())
            {
                // Both pedestal types and haunches are creatable but are filtered out, so they
                // never show up as customizable.
                if (!(element is BBearingPedestal || element is BBearingPedestal2 || element is BHaunch)) { yield return element; }
            }
        }

        /// <summary>
        /// The result can be empty, because the category image may be null and none of the type
        /// checks below need match; each type block yields at most one image.
        /// </summary>
        public virtual IEnumerable<Image> GetCustomizableElementImages(BElement element)
        {
            var catImage = GetElementCategoriesImage(element);

            // Images of the Default categorie
            if (catImage != null) { yield return catImage; }

            #region Abutment
            if (element is BAbutment)
            {
                // TwoSlopes is tested before NoSlope. If neither wing category is present in the
                // matching slope branch, no abutment image is yielded.
                if (element.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes)) // Sub-Slope
                {
                    if (element.Categories.Contains(BElementCategory.Abutment.Type.WithWings)) { yield return Resources.Images.CustomizableElementImages.Abutment_TwoSlopesWithWings; }
                    else if (element.Categories.Contains(BElementCategory.Abutment.Type.NoWings)) { yield return Resources.Images.CustomizableElementImages.Abutment_TwoSlopesNoWings; }
                }
                else if (element.Categories.Contains(BElementCategory.Slope.Sub.NoSlope)) // Sub-noSlope
                {
                    if (element.Categories.Contains(BElementCategory.Abutment.Type.WithWings)) { yield return Resources.Images.CustomizableElementImages.Abutment_NoSlopeWithWings; }
                    else if (element.Categories.Contains(BElementCategory.Abutment.Type.NoWings)) { yield return Resources.Images.CustomizableElementImages.Abutment_NoSlopeNoWings; }
                }
            }
            #endregion

            #region Pier
            if (element is BPier)
            {
                // NoSlope is checked first, so a pier carrying both sub-slope categories gets the
                // no-slope image.
                if (element.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
                {
                    yield return Resources.Images.CustomizableElementImages.Pier_NoSlopes;
                }
                else if (element.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
                {
                    yield return Resources.Images.CustomizableElementImages.Pier_TwoSlopes;
                }
            }
            #endregion

            #region BarrierMass
            if (element is BMassBarrier)
            {
                // Any barrier outside the Sloped category, including one with no barrier category
                // at all, falls through to the no-slope image.
                if (element.Categories.Contains(BElementCategory.Barrier.Type.Sloped))
                {
                    yield return Resources.Images.CustomizableElementImages.Barrier_WithSlope;
                }
                else
                {
                    yield return Resources.Images.CustomizableElementImages.Barrier_NoSlope;
                }
            }
            #endregion

            #region DeckMass
            // Every deck with haunches gets the constant-height slab-with-girders image whatever
            // its categories are.
            if (element is BDeckWithHaunches)
            {
                yield return Resources.Images.CustomizableElementImages.Deck_SlabWithGirders_ConstHeight;

            }
            #endregion
        }
        #endregion
    }
}
