/*
 * Places a mass deck into a Revit family at a cross-section. TransformFamily moves a profile curve
 * up by the bridge's top offset and then rotates it about Z. UpdateFamilyParameters writes left
 * and right widths, edge angles and depth into named family parameters.
 * GetValidationBridgeParametersCore builds the same named values as validation entries, appended
 * to the base list. UpdateDefaultFamilyPaths picks the default family from the deck's height
 * category.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Common;
using REX.Common.Application;
using REX.Common.Diagnostics;

using Autodesk.Revit.DB;

namespace REX.Bridges.Common.Bridge.Revit
{
    /// <summary>
    /// Generic over T so that subtypes of BMassDeck can reuse this mapping; the non-generic class
    /// below closes it over BMassDeck.
    /// </summary>
    public class BMassDeckRevit<T> : BElementRevitMass<T> where T : BMassDeck
    {
        public BMassDeckRevit(T element)
            : base(element)
        {
        }

        #region Public Methods

        public override Curve TransformFamily(Curve curve, BCrossSection crossSection)
        {
            //
            // Move
            //
            double move =  Element.Bridge.GetTopOffset(Element, 
                                                       crossSection.Station, crossSection.SkewAngle, 0.0);
            // Offset only along Y, using the top offset at this cross-section's station and skew.
            Transform translation = Factory.GetTranslation(0.0, move, 0.0);
            // CreateTransformed returns a new curve rather than changing the input, so the result
            // must be reassigned.
            curve = curve.CreateTransformed(translation);

            //
            // Rotate
            //
            double degree = Element.Bridge.GetRotationAngle(Element, 
                                     crossSection.Station, crossSection.SkewAngle, 0.0);
            // Applied after the translation, so the Y offset is rotated about the origin together
            // with the curve; swapping the two steps would leave the offset along Y.
            Transform rotation = Factory.GetRotationZ(degree);
            curve = curve.CreateTransformed(rotation);

            return curve;
        }

        /// <summary>
        /// Updates the parameters of a Family.
        /// </summary>
        /// <param name="crossSection"></param>
        public override bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            // Starts true and is ANDed with each write. Bool &= evaluates both sides, so every
            // parameter is still written after a failure, and the method returns false if any
            // write failed.
            bool updated = true;

            //
            // Left Width
            //
            var massDeck = Element;
            // Dividing by cos(skew) turns the offset into a length along the skewed section; e.g.
            // offset 1.0 at skew 0.5236 rad (30°) gives 1.0 / 0.866 = 1.1547. As the skew nears
            // π/2, the result grows without bound.
            double dxLeft = massDeck.LeftAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            // For example, DistanceLeft 5.0 plus 1.1547 writes LeftWidth 6.1547.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("LeftWidth"), 
                                          crossSection.DistanceLeft + dxLeft);

            //
            // Right Width
            //
            double dxRight = massDeck.RightAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("RightWidth"), 
                                          crossSection.DistanceRight + dxRight);

            //
            // Left Angle
            //
            double leftAngle = Element.Bridge.GetLeftAngle(Element, 
                                            crossSection.Station, crossSection.SkewAngle, 0.0);
            // Edge angles come from the bridge at this station and skew, not from the
            // cross-section itself.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("LeftAngle"), leftAngle);

            //
            // Right Angle
            //
            double rightAngle = Element.Bridge.GetRightAngle(Element, 
                                             crossSection.Station, crossSection.SkewAngle, 0.0);
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("RightAngle"), rightAngle);

            //
            // Depth
            //
            double height = massDeck.GetHeightMin(crossSection.Station);
            // The family gets the minimum height at the station.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("Depth"), height);

            return updated;
        }

        #endregion

        #region Protected Methods

        protected override void UpdateDefaultFamilyPaths()
        {
            // Branches are tested in order and the first match wins, so a deck listing both
            // ConstantHeight and VariableHeight gets the constant-height family.
            if (Element.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
            {
                DefaultBothCore = BDefaultPathsRevit.Deck.ConstHeight.Single;
            }
            else if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
            {
                DefaultBothCore = BDefaultPathsRevit.Deck.InconstHeight.Single;
            }
            else if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
            {
                DefaultBothCore = BDefaultPathsRevit.Deck.Flat.Single;
            }
            else
            {
                // With none of the three height categories, the deck gets the empty path.
                DefaultBothCore = BDefaultPathsRevit.Empty;
            }
        }

        /// <summary>
        /// Appends entries to the base list under the same names and formulas that
        /// UpdateFamilyParameters writes.
        /// </summary>
        protected override List<BValidationParameterRevit> GetValidationBridgeParametersCore(BCrossSection crossSection)
        {
            var parameters = base.GetValidationBridgeParametersCore(crossSection);
            var massDeck = Element;

            //
            // Left Width
            //
            double dxLeft = massDeck.LeftAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            AddBridgeParameterCore(parameters, "LeftWidth", crossSection.DistanceLeft + dxLeft);

            //
            // Right Width
            //
            double dxRight = massDeck.RightAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            AddBridgeParameterCore(parameters, "RightWidth", crossSection.DistanceRight + dxRight);

            //
            // Left Angle
            //
            double leftAngle = Element.Bridge.GetLeftAngle(Element, 
                                       crossSection.Station, crossSection.SkewAngle, 0.0);
            AddBridgeParameterCore(parameters, "LeftAngle", leftAngle);

            //
            // Right Angle
            //
            double rightAngle = Element.Bridge.GetRightAngle(Element, 
                                          crossSection.Station, crossSection.SkewAngle, 0.0);
            AddBridgeParameterCore(parameters, "RightAngle", rightAngle);

            //
            // Depth
            //
            double height = massDeck.GetHeight(crossSection.Station);
            // Depth here uses GetHeight, whereas UpdateFamilyParameters writes GetHeightMin.
            AddBridgeParameterCore(parameters, "Depth", height);

            return parameters;
        }

        #endregion
    }

    /// <summary>
    /// Non-generic form for a plain BMassDeck.
    /// </summary>
    public class BMassDeckRevit : BMassDeckRevit<BMassDeck>
    {
        public BMassDeckRevit(BMassDeck element)
            : base(element) { }    
    }
}
