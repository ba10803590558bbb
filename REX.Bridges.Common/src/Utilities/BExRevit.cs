/*
 * Extension helpers that link Revit API objects with the bridge model. The lookup methods match a
 * model element to a Revit element by comparing the FamilyInstanceId on its Revit part with the
 * Revit element's integer id, and they skip elements whose Revit part does not implement
 * IBElementRevitExtended. The other helpers pick a family's first symbol and test whether two
 * curves share an endpoint.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Revit;
using System.Collections.Generic;
using System.Linq;

namespace REX.Bridges.Common.Utilities
{
    public static class BExRevit
    {
        #region FamilySymbol

        /// <summary>
        /// Returns the first symbol in the order of the family's symbol ids, activating it first if
        /// it is inactive, so no other symbol is touched; a family with no symbol ids yields null.
        /// </summary>
        public static FamilySymbol GetFirstFamilySymbolCore(this Family family)
        {
            foreach (var symbol in family.GetFamilySymbolIds().Select(item => family.Document.GetElement(item) as FamilySymbol))
            {
                if (!symbol.IsActive)
                {
                    symbol.Activate();
                }

                return symbol;
            }

            return null;
        }

        #endregion

        #region Curve

        /// <summary>
        /// Checks if to specified lines are connected to each other.
        /// </summary>
        /// <param name="curve">Current line.</param>
        /// <param name="other">Another line.</param>
        /// <param name="tolerance">Precision tolerance [m]</param>
        /// <returns>True if the specified lines are connected, otherwise False.</returns>
        public static bool IsConnected(this Curve curve, Curve other, double tolerance = 0.000000001)
        {
            // True when any endpoint of either curve lies within tolerance of any endpoint of the
            // other, whatever their direction; e.g. (0,0,0)-(1,0,0) and (1,0,0)-(2,0,0) match on
            // the first test.
            return
                other.GetEndPoint(0).IsAlmostEqualTo(curve.GetEndPoint(1), tolerance) ||
                other.GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(1), tolerance) ||
                other.GetEndPoint(0).IsAlmostEqualTo(curve.GetEndPoint(0), tolerance) ||
                other.GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), tolerance);
        }

        #endregion

        #region BElement_FamilyInstance

        /// <summary>
        /// Lazy, so nothing is read until the result is enumerated; a null input gives an empty
        /// sequence, and elements with a FamilyInstanceId of zero or below are left out.
        /// </summary>
        public static IEnumerable<FamilyInstance> GetFamilyInstances(this IEnumerable<BElement> elements)
        {
            if (elements != null)
            {
                foreach (var element in elements)
                {
                    var extendedRevit = (element.Revit as IBElementRevitExtended);
                    if (extendedRevit != null && extendedRevit.FamilyInstanceId > 0)
                    {
                        yield return extendedRevit.FamilyInstance;
                    }
                }
            }
        }


        /// <summary>
        /// Returns the first match in enumeration order, or null when either argument is null or
        /// nothing matches.
        /// </summary>
        public static BElement FindBridgeElement(this IEnumerable<BElement> elements, Element element)
        {
            if (elements != null && element != null)
            {
                foreach (var bridgeElement in elements)
                {
                    var extendedRevit = (bridgeElement.Revit as IBElementRevitExtended);
                    if (extendedRevit != null && extendedRevit.FamilyInstanceId == element.Id.IntegerValue)
                    {
                        return bridgeElement;
                    }
                }
            }
            return null;
        }


        public static BElement FindBridgeElement(this BBridge bridge, Element element)
        {
            if (bridge != null && element != null)
            {
                // Uses the same matching as the sequence overload, run over every element the
                // bridge reports through GetAll.
                foreach (var bridgeElement in bridge.GetElements().GetAll())
                {
                    var extendedRevit = (bridgeElement.Revit as IBElementRevitExtended);
                    if (extendedRevit != null && extendedRevit.FamilyInstanceId == element.Id.IntegerValue)
                    {
                        return bridgeElement;
                    }
                }
            }
            return null;
        }

        #endregion
    }
}
