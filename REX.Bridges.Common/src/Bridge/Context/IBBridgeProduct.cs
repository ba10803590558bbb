using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Bridge.Context
{
    /// <summary>
    /// Defines an interface of a bridge representation in a bridge product.
    /// </summary>
    public interface IBBridgeProduct
    {
        /// <summary>
        /// Gets the bridge model which the product instantiates.
        /// </summary>
        BBridge Bridge { get; }

        /// <summary>
        /// Determines whether the product has no element which the bridge model contains
        /// so that the product can be refreshed.
        /// </summary>
        bool CanRefresh();

        /// <summary>
        /// Create all missing elements in the product such as revit families.
        /// </summary>
        bool Create();

        /// <summary>
        /// Deletes all elements which are not related to the bridge.
        /// </summary>
        void DeleteUnused();

        /// <summary>
        /// Gets the name of this product.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Same as the bridge's product type.
        /// </summary>
        REXInterfaceType ProductType { get; }

        /// <summary>
        /// Refreshese all elements in the related respsectively.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Updates all elements in the product.
        /// </summary>
        /// <returns>Whether any changes are occurred.</returns>
        bool Update();
    }
}
