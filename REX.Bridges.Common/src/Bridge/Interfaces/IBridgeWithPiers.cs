using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Interface of a bridge that has piers
    /// </summary>
    public interface IBridgeWithPiers
    {
        /// <summary>
        /// Gets the piers of this bridge.
        /// </summary>
        BElements<BPier> Piers { get; }

        /// <summary>
        /// Adds a pier at the end of this bridge.
        /// </summary>
        /// <returns>Returns the pier created by the method.</returns>
        BPier AddPier();

        /// <summary>
        /// Inserts a pier at the index.
        /// </summary>
        /// <param name="index"></param>
        void InsertPier(int index);

        /// <summary>
        /// Remove a pier to the index.
        /// </summary>
        /// <param name="index">Index within piers.</param>
        void RemovePier(int index);

        /// <summary>
        /// Removes all matching piers.
        /// </summary>
        /// <param name="indices">Indices within piers.</param>
        void RemovePiers(System.Collections.Generic.List<int> indices);

        /// <summary>
        /// Arranges the sequence of region set.
        /// </summary>
        void ArrangePiers();

        /// <summary>
        /// Removes every pier; the index-based members above take indices within Piers.
        /// </summary>
        void ClearPiers();

        /// <summary>
        /// It enables to avoid the biggest Image.
        /// </summary>
        /// <param name="pier"></param>
        Image GetPierCategoryImage(BPier pier);
    }
}
