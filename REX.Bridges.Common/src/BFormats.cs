using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Context;
using REX.Bridges.Common.Resources;
using System;
using REX.Foundation;
using RoadDataModel.Road;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Provides formats for  obtaining user direct using in dialogs.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public abstract class BFormats
    {
        /// <summary>
        /// Gets the parameter name using the specified information.
        /// </summary>
        /// <param name="parameter">The <see cref="IBParameter"/>.</param>
        /// <returns>The format string of parameter name.</returns>
        public static String ParameterName(IBParameter parameter)
        {
            // A null parameter gives a null result, not an empty string, so callers must handle
            // null.
            String Result = null;
            if (parameter != null)
            { Result = "Parameter_" + parameter.BridgeName; }
            return Result;
        }

        /// <summary>
        /// Get the Bridge Full name in the format "RoadName-Bridge (Length) [StationFrom-StationTo], in Alignment Name1-Station1:Bridge Type Name1"
        /// </summary>
        /// <param name="bridge">The <see cref="BBridge"/>.</param>
        /// <param name="road">The <see cref="RoadPart"/>.</param>
        /// <returns>The format string of parameter name.</returns>
        public static String BridgeName(BBridge bridge, RoadPart road)
        {
            // The order of the arguments matches the placeholders {0}..{4} in the resource text:
            // road name, bridge type, alignment name, start, end. Reorder both together. A null
            // road, bridge or ParentAlignment throws.
            return string.Format(Resources.Strings.Formats.BBridge_Name, road.ObjectName, bridge.BridgeTypeName, road.ParentAlignment.Name, road.Start, road.End);
        }

        /// <summary>
        /// Get the mass family name in the format "SuperstructureName-BridgeElementTypeName".
        /// </summary>
        /// <param name="element">The <see cref="BElement"/>.</param>
        /// <param name="bridgeProduct">The <see cref="IBBridgeProduct"/>.</param>
        /// <returns>The format string of parameter name.</returns>
        public static String MassFamilyName(BElement element, IBBridgeProduct bridgeProduct)
        {
            // {0} is the product name and {1} is the element name. A null element or product
            // throws.
            return string.Format(Resources.Strings.Formats.BElementRevitMass_MassFamilyName, bridgeProduct.Name, element.Name);
        }

        /// <summary>
        /// Gets the parameter control symbol text using the specified information.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        /// <returns>The format string of the parameter control symbol text.</returns>
        public static String ParameterControlSymbolText(String symbol)
        {
            return string.Format(Resources.Strings.Formats.BParameterControl_Symbol, symbol);
        }

        /// <summary>
        /// Get the BXyz text 
        /// </summary>
        /// <param name="xyz">The <see cref="BXyz"/>.</param>
        /// <returns>The format string of BXyz.</returns>
        public static String BXyz(BXyz xyz)
        {
            // X, Y and Z fill {0}, {1} and {2}. The number format comes from the resource text and
            // the current culture.
            return string.Format(Resources.Strings.Formats.BXyz, xyz.X, xyz.Y, xyz.Z);
        }

        /// <summary>
        /// Get the RoadPart Full name 
        /// </summary>
        /// <param name="road">The <see cref="RoadPart"/>.</param>
        /// <returns>The format string of RoadPart Full name.</returns>
        public static string ObjectName(RoadPart road)
        {
            // A null road throws.
            return string.Format(Resources.Strings.Formats.RoadPart_ObjectName, road.ObjectName);
        }
    }
}
