using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
	/// <summary>
	/// Exposes the barriers along with the image for each barrier's category.
	/// </summary>
	public interface IBridgeWithBarriers
	{
		/// <summary>
		/// Gets the barriers of the bridge.
		/// </summary>
		BElements<BMassBarrier> Barriers { get; }

        /// <summary>
        /// Returns the image for this barrier's category.
        /// </summary>
        Image GetBarrierCategoryImage(BMassBarrier barrier);
	}
}
