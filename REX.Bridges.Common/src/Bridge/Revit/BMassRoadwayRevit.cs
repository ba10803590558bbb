/*
 * Places a mass roadway into a Revit family at a cross-section. It writes widths, edge angles and
 * depth into named family parameters and builds the matching validation entries. It picks a
 * default family from the roadway's height category. Unlike the deck, the edge angles are read
 * straight from the cross-section's AngleLeft and AngleRight.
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
    /// Bound to BMassRoadway, with no generic parameter.
    /// </summary>
    public class BMassRoadwayRevit : BElementRevitMass<BMassRoadway>
    {
        public BMassRoadwayRevit(BMassRoadway element)
            : base(element)
        {
        }

        #region Public Methods

        /// <summary>
        /// Updates the parameters of a Family.
        /// </summary>
        /// <param name="crossSection"></param>
        public override bool UpdateFamilyParameters(BCrossSection crossSection)
        {
            // Bool &= evaluates every write, even after one fails, and the method returns true
            // only if all five succeed.
            bool updated = true;

            //
            // Left Width
            //
            double dxLeft = Element.LeftAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            // The alignment offset divided by cos(skew) is added to the side distance; e.g. 4.0 +
            // 0.5 / cos(0) = 4.5.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("LeftWidth"), 
                                          crossSection.DistanceLeft + dxLeft);

            //
            // Right Width
            //
            double dxRight = Element.RightAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("RightWidth"), 
                                          crossSection.DistanceRight + dxRight);

            //
            // Left Angle
            //
            double leftAngle = crossSection.AngleLeft;
            // The angle is taken from the cross-section as is, with no further calculation.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("LeftAngle"), leftAngle);

            //
            // Right Angle
            //
            double rightAngle = crossSection.AngleRight;
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("RightAngle"), rightAngle);

            //
            // Depth
            //
            double height = Element.GetHeightMin(crossSection.Station);
            // The family receives the minimum height at the station.
            updated &= SetFamilyParameter(Element.GetParameterByBridgeName("Depth"), height);

            return updated;
        }

        #endregion

        #region Protected Methods

        protected override void UpdateDefaultFamilyPaths()
        {
            // Only two height categories are checked, and ConstantHeight wins if both are present;
            // otherwise the path is empty.
            if (Element.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
            {
                DefaultBothCore = BDefaultPathsRevit.Roadway.ConstHeight.Single;
            }
            else if (Element.Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
            {
                DefaultBothCore = BDefaultPathsRevit.Roadway.InconstHeight.Single;
            }
            else
            {
                DefaultBothCore = BDefaultPathsRevit.Empty;
            }
        }

        /// <summary>
        /// Appends the same named width and angle values to the base list.
        /// </summary>
        protected override List<BValidationParameterRevit> GetValidationBridgeParametersCore(BCrossSection crossSection)
        {
            var parameters = base.GetValidationBridgeParametersCore(crossSection);

            //
            // Left Width
            //
            double dxLeft = Element.LeftAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            AddBridgeParameterCore(parameters, "LeftWidth", crossSection.DistanceLeft + dxLeft);

            //
            // Right Width
            //
            double dxRight = Element.RightAlignmentOffset / Math.Cos(crossSection.SkewAngle);
            AddBridgeParameterCore(parameters, "RightWidth", crossSection.DistanceRight + dxRight);

            //
            // Left Angle
            //
            double leftAngle = crossSection.AngleLeft;
            AddBridgeParameterCore(parameters, "LeftAngle", leftAngle);

            //
            // Right Angle
            //
            double rightAngle = crossSection.AngleRight;
            AddBridgeParameterCore(parameters, "RightAngle", rightAngle);

            //
            // Depth
            //
            double height = Element.GetHeight(crossSection.Station);
            // Depth here is GetHeight, while UpdateFamilyParameters writes GetHeightMin.
            AddBridgeParameterCore(parameters, "Depth", height);

            return parameters;
        }

        #endregion
    }
}
