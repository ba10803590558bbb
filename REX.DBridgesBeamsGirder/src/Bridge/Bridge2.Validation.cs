/*
 * Part of the Bridge2 partial class. It finds girder-set views by support, links elements of the
 * same type to a shared "first" element, picks sketch images for abutments and keeps the deck end
 * offsets in step with abutment changes. It also validates the bridge span by span.
 * OnValidateBridge treats _beamGroups, _haunchSets and _girderSetViewsNEW as parallel lists
 * indexed by span, and reads the bearing groups at i and i+1 as the span's start and end supports.
 * Each support is checked for its bearing sets and for whether pedestals, girders and haunches fit
 * on it. Adding an abutment outside deserialization also adds a bearing group, which is how a
 * bearing group exists for each support.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.ValueType;
using REX.Bridges.Common.Tools;
using REX.Bridges.Common.Load;
using BValue = REX.Bridges.Common.Bridge.BValue;
using REX.Bridges.Common.Bridge.Validation;
using REX.Utility;
using REX.Foundation;
using REX.Utility.Localization;
using REX.DBridgesBeamsGirder.Resources.Strings;

namespace REX.DBridgesBeamsGirder.Bridge
{
    #region class Bridge2

    /// <summary>
    /// Base class to define a concrete bridge.
    /// </summary>
    /// <remarks>
    /// It is a container of the multiple possible (standard) components of 
    /// a bridge.
    /// </remarks>
    public partial class Bridge2 : REX.Bridges.Common.Bridge.BBridge, IBridgeWithAbutments, IBridgeWithBarriers, 
            	IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2, IBridgeWithGirders,
            	IBridgeWithHaunches
    {
        #region Fields
        /// <summary>
        /// Returns the first girder-set view whose BackSupport equals the group's support, i.e. the
        /// span that starts at that support, or null when no view matches.
        /// </summary>
        internal BGirderSetViewNEW FindFrontGirderSetViewFor(BOneBentBearingGroup group)
        {

            foreach (BGirderSetViewNEW gs in _girderSetViewsNEW)
            {
                if (gs.BackSupport.Equals(group.Support))
                {
                    return gs;
                }
            }
            return null;
        }
        /// <summary>
        /// Counterpart of FindFrontGirderSetViewFor: matches on FrontSupport, so it returns the
        /// span that ends at the group's support, or null.
        /// </summary>
        internal BGirderSetViewNEW FindBackGirderSetViewFor(BOneBentBearingGroup group)
        {

            foreach (BGirderSetViewNEW gs in _girderSetViewsNEW)
            {
                if (gs.FrontSupport.Equals(group.Support))
                {
                    return gs;
                }
            }
            return null;
        }

        #endregion Fields
        #region Methods
        #region Common Element Methods
        /// <summary>
        /// Makes firstElement the reference element of the collection: it is flagged as first, its
        /// own link is cleared so it points at nothing, and every other element in the collection
        /// is then linked to it.
        /// </summary>
        protected void SetFirstElement(IBElementWithFirst firstElement, bool forceCopy, IBElements elemCollection)
        {
            if (!firstElement.IsFirst)
            {
                firstElement.IsFirst = true;
                firstElement.FirstElement = null;
            }

            foreach (BElement elem in elemCollection)
            {
                if (!elem.Equals(firstElement))
                {
                    SetFirstElementOn(firstElement, elem, forceCopy);
                }
            }
        }

        /// <summary>
        /// Only elements whose runtime type is exactly the same as firstElement's are relinked; a
        /// derived or different type is skipped silently. forceCopy can only switch CopyFromFirst
        /// on, and a false value leaves the existing setting untouched.
        /// </summary>
        protected void SetFirstElementOn(IBElementWithFirst firstElement, IBElementWithFirst destElement, bool forceCopy)
        {
            if (destElement != firstElement && destElement.GetType().Equals(firstElement.GetType()))
            {
                destElement.IsFirst = false;
                destElement.FirstElement = firstElement;

                if (forceCopy)
                {
                    destElement.CopyFromFirst = true;
                }
            }
        }

        #endregion
        #endregion Methods

        #region IBridgeWithAbutments Members

        public REX.Bridges.Common.Collections.BElements<REX.Bridges.Common.Bridge.BAbutment> Abutments
        {
            get { return _Abutments; }
        }


        /// <summary>
        /// The slope category is tested first and the abutment type second. OneSlope, or no slope
        /// category at all, yields null. NoSlope and TwoSlopes pick the U-type image when WithWings
        /// is present, otherwise the bent image. Because the checks are chained, OneSlope wins if
        /// several slope categories are present.
        /// </summary>
        public Image GetAbutmentCategoryImage(BAbutment abutment)
        {

            Image image = null;
            if (abutment.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
            {
                image = null;
            }
            else if (abutment.Categories.Contains(BElementCategory.Slope.Sub.NoSlope))
            {

                if (abutment.Categories.Contains(BElementCategory.Abutment.Type.WithWings))
                {
                    image = m_sketchImage_Abutment_UTypeHorizontal;
                }
                else
                {
                    image = m_sketchImage_Abutment_BentHorizontal;
                }
                
            }
            else if (abutment.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {

                if (abutment.Categories.Contains(BElementCategory.Abutment.Type.WithWings))
                {
                    image = m_sketchImage_Abutment_UType2Slopes;
                }
                else
                {
                    image = m_sketchImage_Abutment_Bent2Slopes;
                }
            }
            return image;
        }

        /// <summary>
        /// Only additions are handled. Each new abutment gets the category and property handlers,
        /// and its invalid categories are preset, even while deserializing.
        /// </summary>
        private void _Abutments_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {

                BAbutment abt = this.Abutments[e.NewIndex];
                abt.CategoriesChanged += new ListChangedEventHandler(BElement_CategoriesChanged);
                abt.PropertyChanged += new PropertyChangedEventHandler(Abutment_PropertyChanged);
                
                PresetInvalidCategoriesForAbutment(abt);  

                // Skipped while _deserializing is set, so loading adds no bearing group and leaves
                // the first-element links as they are.
                if (!_deserializing)
                {
                    // The first abutment becomes the reference. Every later one is linked to
                    // Abutments[0] and copies from it, e.g. the second abutment added takes its
                    // values from the first.
                    if (this.Abutments.Count == 1)
                    {
                        abt.AsIBElementWithFirst.IsFirst = true;
                    }
                    else
                    {
                        abt.AsIBElementWithFirst.IsFirst = false;
                        abt.AsIBElementWithFirst.FirstElement = this.Abutments[0].AsIBElementWithFirst;
                        abt.AsIBElementWithFirst.CopyFromFirst = true;
                    }
                     
                    // The new abutment becomes the current support before the bearing group is
                    // added, so AddNew can use it.
                    _currentSupport = abt;
                    _bearingGroups.AddNew();
                }
            }
        }

        /// <summary>
        /// Reacts only to the "Abutment_DeckOffset" property name and updates the first deck, so
        /// _Decks must hold at least one deck when this fires.
        /// </summary>
        private void Abutment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            BAbutment abt = sender as BAbutment;
            if (e.PropertyName == "Abutment_DeckOffset")
            {
                AdjustElementEndOffsets(_Decks[0], abt);
            }
        }
        #region deck Offsets
        /// <summary>
        /// The end offset is the bent distance minus the deck offset. For example, BentDistance 1.5
        /// and DeckOffset 0.5 give 1.0, which goes to BackEndOffset for a back abutment and to
        /// FrontEndOffset for any other side.
        /// </summary>
        private void AdjustElementEndOffsets(BMassElement elem, BAbutment abt)
        {
            double endOffset = abt.BentDistance - abt.DeckOffset;
            if (abt.Side == BElementSide.Back)
            {
                elem.BackEndOffset = endOffset;
            }
            else
            {
                elem.FrontEndOffset = endOffset;
            }
        }
        
        #endregion

        #endregion

        #region IBridgeWithBearings Members

        

        #region Validation
        protected override bool OnValidateBridge(BElementMessages errorMessages)
        {
            // Two sources make the bridge invalid: errors counted in totErrors, and positioning
            // failures that clear bValid directly.
            bool bValid = true;

            int totErrors = 0;
            
            // One pass per girder set (span). Reading _bearingGroups[i + 1] needs one more bearing
            // group than girder sets; for example, 3 spans use bearing groups 0 to 3.
            for (int i = 0; i < _beamGroups.Count; i++)
            {
                BBearingGroup group1 = _bearingGroups[i];
                BBearingGroup group2 = _bearingGroups[i + 1];
                BGirderSet girderSet = _beamGroups[i];
                BHaunchSet haunchSet = _haunchSets[i];
                BGirderSetViewNEW gsv = _girderSetViewsNEW[i];

                // Validate girder and haunch set
                totErrors += ValidateGirderSet(girderSet, errorMessages);

                // Girder and haunch sets are validated once per span, before either support is
                // examined.
                totErrors += ValidateHaunchSet(haunchSet, errorMessages);

                // Validate back girder set 
                string side = "";

                BOneBentBearingGroup obg = null;

                // The support at the start of the span (group1) is labelled with the front-side
                // text; the same label is reused for every bearing set on that support.
                side = REX.Bridges.Common.Resources.Strings.Bridge.BElementSide_Front;
                string type = REX.Bridges.Common.Resources.Strings.Bridge.ElementName_BBearings;
                string bearingSetDescription = string.Format("{0} {1}", side, type);
                BSupport currentSupp = group1.Support;

                // A two-bent group contributes its back bearing group to the span that starts
                // there; a one-bent group is used as it is.
                if (group1 is BTwoBentBearingGroup)
                {
                    obg =  (group1 as BTwoBentBearingGroup).BackBearingGroup;
                }
                else
                {
                    obg = group1 as BOneBentBearingGroup;
                }


                // Offsets and spacing on the span's front support are read from the girder-set
                // view and passed to every bearing-set check on this support.
                IBParameter leftOffsetBearing = gsv.GetParameterByBridgeName("LeftmostElementOffsetOnFrontSupport");
                IBParameter rightOffsetBearing = gsv.GetParameterByBridgeName("RightmostElementOffsetOnFrontSupport");
                IBParameter distanceBearing = gsv.GetParameterByBridgeName("ElementDistanceOnFrontSupport");

                // Left, right and center bearing sets are checked only when present, each adding
                // its own error count together with its matching pedestal set.
                if (obg.LeftBearingSet != null)
                {
                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                        obg.LeftBearingSet, bearingSetDescription, obg.LeftBearingPedestalSet,
                        leftOffsetBearing, rightOffsetBearing, distanceBearing, errorMessages, false);
                }

                if (obg.RightBearingSet != null)
                {

                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                        obg.RightBearingSet, bearingSetDescription, obg.RightBearingPedestalSet,
                        leftOffsetBearing, rightOffsetBearing, distanceBearing, errorMessages, false);
                }

                if (obg.CenterBearingSet != null)
                {

                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                        obg.CenterBearingSet, bearingSetDescription, obg.CenterBearingPedestalSet,
                        leftOffsetBearing, rightOffsetBearing, distanceBearing, errorMessages, false);
                }

                // check girder set and bearing set positioning
                if (this.ValidatePositioningOfElementSets(obg, bearingSetDescription, girderSet, haunchSet,
                                        currentSupp, true, errorMessages) > 0)
                {
                    // Positioning failures mark the bridge invalid but are not added to totErrors.
                    bValid = false;
                }


                // Validate front girder set
                side = REX.Bridges.Common.Resources.Strings.Bridge.BElementSide_Back;
                // Second pass for the support at the end of the span (group2), labelled with the
                // back-side text.
                currentSupp = group2.Support;
                bearingSetDescription = string.Format("{0} {1}", side, type);

                

                // At the span end, a two-bent group contributes its front bearing group instead of
                // its back one.
                if (group2 is BTwoBentBearingGroup)
                {
                    obg = (group2 as BTwoBentBearingGroup).FrontBearingGroup;
                }
                else
                {
                    obg = group2 as BOneBentBearingGroup;
                }


                // Same bearing checks as above, using the view's back-support offset and distance
                // parameters.
                IBParameter leftOffsetBearing2 = gsv.GetParameterByBridgeName("LeftmostElementOffsetOnBackSupport");
                IBParameter rightOffsetBearing2 = gsv.GetParameterByBridgeName("RightmostElementOffsetOnBackSupport");
                IBParameter distanceBearing2 = gsv.GetParameterByBridgeName("ElementDistanceOnBackSupport");

                if (obg.LeftBearingSet != null)
                {
                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                       obg.LeftBearingSet, bearingSetDescription, obg.LeftBearingPedestalSet,
                       leftOffsetBearing2, rightOffsetBearing2, distanceBearing2, errorMessages, false);
                }

                if (obg.RightBearingSet != null)
                {
                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                        obg.RightBearingSet, bearingSetDescription, obg.RightBearingPedestalSet,
                        leftOffsetBearing2, rightOffsetBearing2, distanceBearing2, errorMessages, false);
                }

                if (obg.CenterBearingSet != null)
                {

                    totErrors += obg.ValidateBearingSetAndBearingPedestalSet(
                        obg.CenterBearingSet, bearingSetDescription, obg.CenterBearingPedestalSet,
                        leftOffsetBearing2, rightOffsetBearing2, distanceBearing2, errorMessages, false);
                }

                // check girder set and bearing set positioning
                if (this.ValidatePositioningOfElementSets(obg, bearingSetDescription, girderSet, haunchSet,
                                        currentSupp, false, errorMessages) > 0)
                {
                    bValid = false;
                }

            }

            // Any counted error makes the result false, even if every positioning check passed.
            if (totErrors > 0)
            {
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Validates that the bearing pedestals, girders and haunches of the specified sets fit on the specified support.
        /// </summary>
        /// <param name="bg">The bearing group</param>
        /// <param name="bearingSetDescription">the bearing group description that is used for error report.</param>
        /// <param name="girderSet">The girder set that is used for validation.</param>
        /// <param name="haunchSet">The haunch set that is used for validation.</param>
        /// <param name="support">The support.</param>
        /// <param name="front">True indicates the support is at the start of the span,
        /// false indicates it is at the end of the span.</param>
        /// <param name="errorMessages">The error messages.</param>
        /// <returns>The number of errors found.</returns>
        private int ValidatePositioningOfElementSets(BOneBentBearingGroup bg, string bearingSetDescription,
                    BGirderSet girderSet, BHaunchSet haunchSet, BSupport support,
                    bool front, BElementMessages errorMessages)
        {

            int errors = 0;

            bool bearingPedestalFits = true;
            bool girdersFit = true;
            bool haunchesFit = true;

            double occSpace = 0;
            double bearingSpace = 0;
            double girderSpace = 0;
            double haunchSpace = 0;
            double remainingSpace = 0;
            double remainingSpaceUnderDeck = 0;

            // The girder spacing is picked for the support's end of the span, and the same spacing
            // is also used for the haunch check.
            double myElemDist = front ? girderSet.ElementDistanceOnFrontSupport : girderSet.ElementDistanceOnBackSupport;

            // Only the center pedestal set is tested, using its own distance, count and width, so
            // CenterBearingPedestalSet must not be null.
            bearingPedestalFits = this.IsSpaceAvailableForOnSupportElementSet(bg.CenterBearingPedestalSet,bg.CenterBearingPedestalSet.ElementDistanceParameter.Value,
                bg.CenterBearingPedestalSet.NumberOfElementsParameter.Value, bg.CenterBearingPedestalSet.ElementWidthParameter.Value,
                support, out occSpace, out bearingSpace, out remainingSpace, out remainingSpaceUnderDeck);

            // The out values occSpace, remainingSpace and remainingSpaceUnderDeck are overwritten
            // by each call, so after the haunch call they hold the haunch results. bearingSpace,
            // girderSpace and haunchSpace each keep their own call's value.
            girdersFit = this.IsSpaceAvailableForOnSupportElementSet(girderSet, myElemDist, girderSet.NumberOfElementsParameter.Value, girderSet.ElementWidthParameter.Value,
                support, out occSpace, out girderSpace, out remainingSpace, out remainingSpaceUnderDeck);

            haunchesFit = this.IsSpaceAvailableForOnSupportElementSet(haunchSet, myElemDist, haunchSet.NumberOfElementsParameter.Value, haunchSet.ElementWidthParameter.Value,
                support, out occSpace, out haunchSpace, out remainingSpace, out remainingSpaceUnderDeck);

            // However many of the three sets fail, one message and one error are produced, so this
            // method returns only 0 or 1.
            if (! (bearingPedestalFits && girdersFit && haunchesFit))
            {
                ++errors;

                // Failing sets are listed in girder, haunch, bearing order and separated by
                // commas, e.g. girders and bearings failing gives "<girder name>, <bearing
                // description>".
                string invalidComponents = "";
                if (!girdersFit)
                {
                    invalidComponents += girderSet.DisplayName;
                }

                if (!haunchesFit)
                {
                    if (invalidComponents != "")
                    {
                        invalidComponents += ", ";
                    }
                    invalidComponents += haunchSet.DisplayName;
                }

                if (!bearingPedestalFits)
                {
                    if (invalidComponents != "")
                    {
                        invalidComponents += ", ";
                    }
                    invalidComponents += bearingSetDescription;
                }

                // The span-end wording and its symbol form are chosen from the same front flag
                // used to pick the girder spacing.
                string endOfSpan = front ? Validation.ValidationText_AtTheStartOfSpan : Validation.ValidationText_AtTheEndOfSpan;
                string endOfSpanLaTeX = front ? Validation.ValidationText_AtTheStartOfSpanSymbols : Validation.ValidationText_AtTheEndOfSpanSymbols;


                // The space shown in the message is occSpace from the last call, the haunch check.
                string msg = string.Format("Not enough space to position {0} on {1}. Space available: {2}",
                    invalidComponents, support.Name, occSpace);

                string details = "";
                details += string.Format("Space required for Bearings: {0}", bearingSpace) + Environment.NewLine;
                details += string.Format("Space required for Girders: {0}", girderSpace) + Environment.NewLine;
                details += string.Format("Space required for Haunches: {0}", haunchSpace) + Environment.NewLine;
                details += string.Format("Space available on {0}: {1}, space available under Deck: {2}",
                            support.Name, remainingSpaceUnderDeck, remainingSpace) + Environment.NewLine + Environment.NewLine;
                details += String.Format("Change girder offsets {0} ({1}), number of girders (n) or {2} width to decrease needed space.", 
                            endOfSpan, endOfSpanLaTeX, invalidComponents) + Environment.NewLine;
                details += string.Format("Change deck offsets and {0} offsets to increase available space.", support.Name);
                

                // The message is always attached to the girder set's back-left offset parameter,
                // whichever end or set failed.
                IBParameter referenceParameter = girderSet.BackLeftElementOffsetParameter;

                errorMessages.Add(girderSet, referenceParameter, msg, details);
            }
            return errors;
        }

        private int ValidateHaunchSet(BHaunchSet set, BElementMessages errorMessages)
        {

            int totErrors = 0;

            IBParameter haunchWidth = set.GetParameterByBridgeName("HaunchWidth");
            // The deck is looked up at the haunch set's front station; null means no deck was
            // found there.
            BMassDeck deck = GetElementOrDefault<BMassDeck>(set.FrontStation);

            // A missing deck, or the global FailAllValidations flag, records one error naming the
            // station.
            if (deck == null || BElementValidator2.FailAllValidations)
            {
                totErrors++;
                errorMessages.Add(set, null, string.Format(REX.Bridges.Common.Resources.Strings.Validation.Validation_DeckMissingAtStation, 
                                BParameter<IBStation>.DisplayFormatValue(this.Extension, set.FrontStation)),
                            REX.Bridges.Common.Resources.Strings.Validation.ValidationError_ContactVendor);
                // With a missing deck the method stops here. When FailAllValidations is set, it
                // goes on to the full haunch check as well.
                if (!BElementValidator2.FailAllValidations)
                {
                    return totErrors;
                }
                
            }

            // The haunches are checked against the HaunchWidth parameter and the deck's left and
            // right alignment offsets, and those errors are added to the count.
            totErrors += this.ValidateSpannedElementSet<BHaunch>(set,
            errorMessages, haunchWidth, deck.LeftAlignmentOffset, deck.RightAlignmentOffset, true);

            return totErrors;
            

        }
        #endregion
        #endregion

    }

    #endregion class Bridge2
}
