using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
	/// <summary>
	/// Exposes the decks along with their category image.
	/// </summary>
	public interface IBridgeWithDecks
	{
		/// <summary>
		/// Gets the decks of the bridge.
		/// </summary>
		BElements<BMassDeck> Decks { get; }

        /// <summary>
        /// Returns the image for this deck's category.
        /// </summary>
        Image GetDeckCategoryImage(BMassDeck deck);
	}
}
