/*
 * Checks one girder set of the bridge and returns how many problems it found, adding a message for
 * each one to the supplied collection. It first picks a width parameter for deck-related messages
 * and confirms that a deck exists at the set's front station. It then runs a fixed series of
 * checks: offsets against the deck, end offsets against the supports and bearings, haunch width
 * against top width, bearing positions, flange and slope heights against a reference height,
 * middle height against end heights, fixed lengths against the shortest element, and arc length
 * against height. Each check adds its error count from a BElementValidator2 call, and the method
 * also reads the shared bridge state in _bearingGroups[0] and _haunchSets[0].
 */
using System;
using System.Linq;
using REX.Bridges.Common;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Rules;
using REX.Bridges.Common.Rules.Mechanisms;
using REX.Bridges.Common.Rules.Mechanisms.XML.SerializationHelpers;
using REX.Bridges.Common.Serialization;
using REX.Bridges.Common.Serialization.SerializationHelpers;
using REX.Bridges.Common.SideEffects;
using REX.Bridges.Common.Utilities;
using REX.DBridgesBeamsGirder.Bridge.Parameters;

namespace REX.DBridgesBeamsGirder.Bridge
{
    public partial class Bridge2 : BBridge, IBridgeWithAbutments, IBridgeWithBarriers,
                           IBridgeWithPiers, IBridgeWithDecks, IBridgeWithRoadways, IBridgeWithBearings2,
                           IBridgeWithGirders, IBridgeWithHaunches
    {
        #region Validation

        /// <summary>
        /// The code relies on several preconditions: the set has at least one element,
        /// _bearingGroups[0] is a BOneBentBearingGroup, _haunchSets has an entry, and each support
        /// is either a BAbutment or a BPier. The value returned is the sum of the counts from every
        /// check that runs.
        /// </summary>
        private int ValidateGirderSet(BGirderSet set, BElementMessages messages)
        {
            int errors = 0;

            // BottomWidth is the default target for the deck-missing message and the deck offset
            // check. Symmetric girders switch to TopWidth, and other girders switch to TopWidth
            // only when it is at least as wide as the bottom. For example, top 1.2 and bottom 0.8
            // gives TopWidth, while top 0.5 and bottom 0.8 keeps BottomWidth.
            IBParameter parameter = set.GetParameterByBridgeName("BottomWidth");
            if (set.Elements[0].Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
            {
                parameter = set.GetParameterByBridgeName("TopWidth");
            }
            else
            {
                // Symmetrics use the top width, but we probably want to use the larger as an out, just in case.
                double topWidthValue = set.Elements[0].TopWidth;
                double bottomWidth = set.Elements[0].BottomWidth;
                // The comparison uses >=, so equal top and bottom widths pick TopWidth.
                if (topWidthValue >= bottomWidth)
                {
                    parameter = set.GetParameterByBridgeName("TopWidth");
                }
            }
            // The deck is looked up at the set's front station, and a null result is treated as no
            // deck at that station.
            var deck = GetElementOrDefault<BMassDeck>(set.FrontStation);
            // When FailAllValidations is set, the deck error is always reported and the method
            // carries on so that every later check that does not need the deck also runs.
            if (deck == null || BElementValidator2.FailAllValidations)
            {
                // The missing deck counts as one error, and the message shows the front station
                // formatted as a station value.
                errors++;
                messages.Add(set, parameter,
                             String.Format(Strings.Validation.Validation_DeckMissingAtStation,
                                           BElementValidator2.GetDisplayFormattedStringFor(set.FrontStation,
                                                                                           BUnitType.Station, Extension)),
                             Strings.Validation.ValidationError_ContactVendor);
                // In normal mode the method returns 1 here, because the deck offset check below
                // cannot run without a deck.
                if (!BElementValidator2.FailAllValidations)
                {
                    return errors;
                }
            }

            // This guard is still needed because the FailAllValidations path can reach this point
            // with a null deck.
            if (deck != null)
            {
                // The deck's left and right alignment offsets are passed as the bounds for the
                // spanned elements, with the chosen width parameter as the message target.
                errors += ValidateSpannedElementSet(set, messages, parameter,
                                                    deck.LeftAlignmentOffset, deck.RightAlignmentOffset, false);
            }
            

            // The limits are declared without values, and every branch below assigns both of its
            // pair, so each limit is set before use.
            double frontSupportLimit;
            double frontBearingHeightLimit;
            double backSupportLimit;
            double backBearingHeightLimit;

            // Determine the limits of the end offsets from the supports and the bearings

            if (set.FrontSupport is BAbutment)
            {
                // At an abutment, the upper limit for the end offset is the abutment's
                // BentDistance. The lower limit is half the bearing thickness of the first bearing
                // group.
                var abutment = set.FrontSupport as BAbutment;
                frontSupportLimit = abutment.BentDistance;
                frontBearingHeightLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingThickness*.5;
            }
            else
            {
                // Any support that is not a BAbutment is treated as a BPier, and its half depth is
                // the upper limit. For example, a depth of 1.6 gives 0.8, and a bearing thickness
                // of 0.1 gives a lower limit of 0.05.
                var supportPier = set.FrontSupport as BPier;
                frontSupportLimit = supportPier.Depth*0.5;
                frontBearingHeightLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingThickness*.5;

            }

            // The back end uses the same rules as the front, and it also reads the bearing
            // thickness from the first bearing group.
            if (set.BackSupport is BAbutment)
            {
                var abutment = set.BackSupport as BAbutment;
                backSupportLimit = abutment.BentDistance;
                backBearingHeightLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingThickness*.5;

            }
            else
            {
                var supportPier = set.BackSupport as BPier;
                backSupportLimit = supportPier.Depth*0.5;
                backBearingHeightLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingThickness*.5;
            }

            IBParameter frontEnd = set.GetParameterByBridgeName("FrontEndOffset");
            // The front end offset must lie between the bearing-based lower limit and the
            // support-based upper limit. With the figures above it must fall within 0.05 to 0.8,
            // in length units.
            errors += BElementValidator2.Between(set, frontEnd, frontEnd.Value, frontBearingHeightLimit,
                                                 frontSupportLimit,
                                                 BElementValidator2.GetDisplayFormattedNameStringFor(frontEnd),
                                                 null,
                                                 null,
                                                 Resources.Strings.Validation.ValidationText_GirderMustNotExceedTheSupportCenterline,
                                                 BUnitType.Length, messages);

            IBParameter backEnd = set.GetParameterByBridgeName("BackEndOffset");
            // The back end offset is checked against its own pair of limits, which come from the
            // back support.
            errors += BElementValidator2.Between(set, backEnd, backEnd.Value, backBearingHeightLimit, backSupportLimit,
                                                 BElementValidator2.GetDisplayFormattedNameStringFor(backEnd),
                                                 null,
                                                 null,
                                                 Resources.Strings.Validation.ValidationText_GirderMustNotExceedTheSupportCenterline,
                                                 BUnitType.Length, messages);

            IBParameter topWidth =
                set.Elements[0].GetParameterByBridgeName("TopWidth");
            IBParameter haunchWdith =
                _haunchSets[0].GetParameterByBridgeName("HaunchWidth");
            // The top width of the set's first element is compared with HaunchWidth of the first
            // haunch set using GreaterThanOrEqual, and the message concerns haunch width relative
            // to top girder width.
            errors += BElementValidator2.Compare(set, topWidth, haunchWdith, BParameterComparisonType.GreaterThanOrEqual,
                                                 null,
                                                 null, null, Resources.Strings.Validation.ValidationText_HaunchMustBeAtLeastAsWideAsTopGirder, messages);

            IBParameter front = set.GetParameterByBridgeName("FrontOffsetFromSupportStation");
            IBParameter back = set.GetParameterByBridgeName("BackOffsetFromSupportStation");


            // When the front support is an abutment, the front offset from the support station
            // must equal exactly 0.
            var pier = set.FrontSupport as BAbutment;
            if (pier != null)
            {
                errors += BElementValidator2.Compare(set, front, 0, BParameterComparisonType.Equal, null,
                                                     null, null, Strings.Validation.Validation_BearingsMustBePositionedOnSupport, messages);
            }
            else
            {
                var frontPier = set.FrontSupport as BPier;
                double frontPierLimit = frontPier.Depth*.5;
                // The pedestal thickness times 2.0 times .5 equals the thickness itself. For
                // example, a pedestal of 0.3 and a pier depth of 1.2 require the front offset to
                // be between 0.3 and 0.6.
                double frontPedestalLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingPedestalThickness1*2.0*.5;
                errors += BElementValidator2.Between(set, front,
                                                     front.Value, frontPedestalLimit, frontPierLimit,
                                                     BElementValidator2.GetDisplayFormattedNameStringFor(front),
                                                     null,
                                                     null,
                                                     Strings.Validation.Validation_BearingsMustBePositionedOnSupport,
                                                     BUnitType.Length, messages);
            }

            // At a back abutment, the back offset from the support station must likewise equal 0.
            var backPier = set.BackSupport as BAbutment;
            if (backPier != null)
            {
                errors += BElementValidator2.Compare(set, back, 0, BParameterComparisonType.Equal, null,
                                                     null, null, Strings.Validation.Validation_BearingsMustBePositionedOnSupport, messages);
            }
            else
            {
                var backPier1 = set.BackSupport as BPier;
                double backPierLimit = backPier1.Depth*.5;
                double backPedestalLimit = (_bearingGroups[0] as BOneBentBearingGroup).BearingPedestalThickness1*2.0*.5;

                // The back offset is negated before the range check. For example, a stored value
                // of -0.4 is checked as 0.4 against limits such as 0.3 to 0.6.
                errors += BElementValidator2.Between(set, back,
                                                     -back.Value, backPedestalLimit, backPierLimit,
                                                     BElementValidator2.GetDisplayFormattedNameStringFor(back),
                                                     null,
                                                     null,
                                                     Strings.Validation.Validation_BearingsMustBePositionedOnSupport,
                                                     BUnitType.Length,
                                                     messages);
            }

            // Now we skip to having specific validations based on element sets:
            double constantHeight;
            // The reference height depends on the height category. Constant-height sets use
            // Height. One-linear-segment sets use the smaller end height, so front 2.0 and back
            // 1.5 gives 1.5 with GirderBackHeight. All other sets use MiddleHeight.
            IBParameter parameterForConstantHeight;
            if (set.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
            {
                constantHeight = set.Height;
                parameterForConstantHeight = set.GetParameterByBridgeName(GirderParameter.Height.ToString());
            }
            else if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
            {
                constantHeight = Math.Min(set.FrontHeight, set.BackHeight);
                // Exact equality works here because Math.Min returns one of its inputs unchanged.
                // On a tie the front parameter is chosen.
                if (constantHeight == set.FrontHeight)
                {
                    parameterForConstantHeight =
                        set.GetParameterByBridgeName("GirderFrontHeight");
                }
                else
                {
                    parameterForConstantHeight = set.GetParameterByBridgeName("GirderBackHeight");
                }
            }
            else
            {
                constantHeight = set.MiddleHeight;
                parameterForConstantHeight = set.GetParameterByBridgeName("MiddleHeight");
            }

            // The sum of flange heights, and of slope heights for non-steel girders, is compared
            // with the reference height. Symmetric shapes double the top part instead of adding
            // the bottom part.
            if (set.Categories.Contains(BElementCategory.Girder.Type.Steel))
            {
                if (set.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
                {
                    double sumToMeasure = set.TopFlangeHeight*2;
                    // The label built here is the display name of the TopHeight parameter followed
                    // by "*2", and it describes the left side of the comparison in the message.
                    string text = BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopHeight.ToString())) + "*2";

                    errors += BElementValidator2.Compare(set, parameterForConstantHeight, sumToMeasure,
                                                         constantHeight, BParameterComparisonType.GreaterThanOrEqual, text,
                                                         BElementValidator2.GetDisplayFormattedNameStringFor(parameterForConstantHeight), typeof(IBStation), "",
                                                         Resources.Strings.Validation.ValidationText_SumOfAllHeights, messages);
                }
                else
                {
                    // Non-symmetric steel girders add the top and bottom flange heights, for
                    // example 0.3 + 0.4 = 0.7.
                    double sumToMeasure = set.TopFlangeHeight + set.BottomFlangeHeight;
                    string text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopHeight.ToString())) + "+" +
                                  BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.BottomHeight.ToString())) + ")";

                    errors += BElementValidator2.Compare(set, parameterForConstantHeight, sumToMeasure,
                                                         constantHeight, BParameterComparisonType.GreaterThanOrEqual, text,
                                                         BElementValidator2.GetDisplayFormattedNameStringFor(parameterForConstantHeight), typeof(IBStation), "",
                                                         Resources.Strings.Validation.ValidationText_SumOfAllHeights, messages);
                }
            }
            else if (set.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
            {
                // Symmetric non-steel girders double the top flange plus the top slope. For
                // example, (0.3 + 0.2)*2 = 1.0 is compared with a reference height such as 1.8.
                double sumToMeasure = (set.TopFlangeHeight + set.TopSlopeHeight)*2;
                string text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopHeight.ToString())) +
                              "+" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopSlopeHeight.ToString())) + ") *2 ";
                errors += BElementValidator2.Compare(set, parameterForConstantHeight, sumToMeasure,
                                                     constantHeight, BParameterComparisonType.GreaterThanOrEqual, text,
                                                     BElementValidator2.GetDisplayFormattedNameStringFor(parameterForConstantHeight), typeof(IBStation), "", Resources.Strings.Validation.ValidationText_SumOfAllHeights,
                                                     messages);
            }
            else
            {
                // Non-symmetric non-steel girders add all four parts: top flange, top slope,
                // bottom flange and bottom slope.
                double sumToMeasure = set.TopFlangeHeight + set.TopSlopeHeight + set.BottomFlangeHeight +
                                      set.BottomSlopeHeight;
                string text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopHeight.ToString())) +
                              "+" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.TopSlopeHeight.ToString())) + "+" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.BottomSlopeHeight.ToString())) +
                              "+" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName(GirderParameter.BottomHeight.ToString())) + ")";
                errors += BElementValidator2.Compare(set, parameterForConstantHeight, sumToMeasure,
                                                     constantHeight, BParameterComparisonType.GreaterThanOrEqual, text,
                                                     BElementValidator2.GetDisplayFormattedNameStringFor(parameterForConstantHeight), typeof(IBStation), "", Resources.Strings.Validation.ValidationText_SumOfAllHeights,
                                                     messages);
            }

            // This middle-height check runs only for the six variable-height categories listed. It
            // is skipped for constant-height and one-linear-segment sets.
            if (
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines) ||
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments) ||
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs) ||
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam)
                )
            {
                IBParameter parameterToMeasureMinimum;
                // Five-segment, two-arc-beam and one-curve-beam sets measure MiddleHeight against
                // the Height parameter. The other listed categories measure it against the lower
                // end height.
                if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
                    set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                    set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
                {
                    parameterToMeasureMinimum = set.GetParameterByBridgeName(GirderParameter.Height.ToString());
                }
                else
                {
                    // The strict < sends equal end heights to GirderBackHeight, which differs from
                    // the tie rule above that picked the front.
                    parameterToMeasureMinimum = set.FrontHeight < set.BackHeight
                                                    ? set.GetParameterByBridgeName(
                                                        "GirderFrontHeight")
                                                    : set.GetParameterByBridgeName(
                                                        "GirderBackHeight");
                }

                IBParameter middleHeightParameter =
                    set.GetParameterByBridgeName(GirderParameter.MiddleHeight.ToString());
                errors +=
                    BElementValidator2.Compare(set, middleHeightParameter, parameterToMeasureMinimum,
                                               BParameterComparisonType.GreaterThanOrEqual,
                                               BElementValidator2.GetDisplayFormattedNameStringFor(middleHeightParameter),
                                               BElementValidator2.GetDisplayFormattedNameStringFor(parameterToMeasureMinimum), "",
                                               Resources.Strings.Validation.ValidationText_MiddleHeightShouldBeMin, messages);
            }

            // For every non-constant height type, the loop finds the smallest element length in
            // the set. The value -1 marks the case where no element has been seen yet. For
            // example, lengths 30, 25 and 28 give 25, and a set with no elements leaves -1.
            if (!set.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
            {
                double maxLengthToMeasure = -1;
                foreach (BSpannedElement element in set.GetElements())
                {
                    if (maxLengthToMeasure < 0)
                    {
                        maxLengthToMeasure = (element.BackEndPoint - element.FrontEndPoint).Length;
                    }
                    double value = (element.BackEndPoint - element.FrontEndPoint).Length;
                    if (value < maxLengthToMeasure)
                    {
                        maxLengthToMeasure = value;
                    }
                }

                // If the set has none of the categories tested below, the sum stays 0 and the
                // label stays empty. When several categories match, the last matching block wins.
                double sumToMeasure = 0;
                string text = "";
                if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines) ||
                    set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment) ||
                    set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam) ||
                    set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
                {
                    // The two-part types add the front and back lengths, for example 6 + 6 = 12.
                    sumToMeasure = set.FrontCHLength + set.BackCHLength;
                    text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderFrontLength")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderBackLength")) + ")";
                }

                if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
                {
                    // Five linear segments double the front length plus both segment lengths. For
                    // example, (5 + 3 + 2)*2 = 20 is compared with a shortest element of 25.
                    sumToMeasure = (set.FrontCHLength + set.LengthSegment1 + set.LengthSegment2)*2;
                    text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderFrontLength")) +
                           "+" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderLengthSegment1")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderLengthSegment2")) + ") *2";
                }

                if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
                {
                    // Three linear segments add the front length, both inner segments and the back
                    // length.
                    sumToMeasure = set.FrontCHLength + set.FrontLengthSegment1 + set.BackLengthSegment1 +
                                   set.BackCHLength;
                    text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderFrontLength")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderFrontLengthSegment1")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderBackLengthSegment1")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderBackLength")) + ")";
                }

                if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
                {
                    // The two-arc beam counts segment 1 twice, for example 4 + 2*3 + 4 = 14.
                    sumToMeasure = set.FrontCHLength + 2*set.LengthSegment1 + set.BackCHLength;
                    text = Strings.Validation.Sum + "(" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderFrontLength")) +
                           "+ 2*" + BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderLengthSegment1")) + "+" +
                           BElementValidator2.GetDisplayFormattedNameStringFor(set.GetParameterByBridgeName("GirderBackLength")) + ")";
                }

                // The message is attached to the reference height parameter but compares lengths.
                // That is why typeof(IBLength) and the generic Length label are passed here.
                string matchText = Strings.Validation.Length;
                errors += BElementValidator2.Compare(set,
                                                     parameterForConstantHeight, sumToMeasure, maxLengthToMeasure,
                                                     BParameterComparisonType.GreaterThanOrEqual, text, matchText,
                                                     typeof(IBLength), "", Resources.Strings.Validation.ValidationText_SumOfFixedLengths, messages);
            }

            // Only for two-arc beams, GirderLengthSegment1 is compared with Height using
            // LessThanOrEqual, and the outcome is reported as a geometry constraint.
            if (set.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
            {
                IBParameter maxParameter = set.GetParameterByBridgeName(GirderParameter.Height.ToString());
                IBParameter arcLengthParameter =
                    set.GetParameterByBridgeName("GirderLengthSegment1");
                errors += BElementValidator2.Compare(set, arcLengthParameter, maxParameter,
                                                     BParameterComparisonType.LessThanOrEqual, null, null, null,
                                                     Resources.Strings.Validation.ValidationText_GeometryConstraint, messages);
            }
            // The total is the sum of every check that ran, so a single set can report several
            // errors at once.
            return errors;
        }

        #endregion Validation
    }
}
