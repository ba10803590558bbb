using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
	/// <summary>
	/// Exposes the roadways along with their category image.
	/// </summary>
	public interface IBridgeWithRoadways
	{
		/// <summary>
		/// Gets the roadways of the bridge.
		/// </summary>
		BElements<BMassRoadway> Roadways { get; }

        /// <summary>
        /// Returns the image for this roadway's category.
        /// </summary>
        Image GetRoadwayCategoryImage(BMassRoadway roadway);
	}
}
