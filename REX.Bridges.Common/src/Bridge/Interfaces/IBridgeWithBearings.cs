using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
	/// <summary>
	/// The older flat bearings list; IBridgeWithBearings2 groups them instead.
	/// </summary>
	public interface IBridgeWithBearings
	{
		/// <summary>
		/// Gets the bearings of the bridge.
		/// </summary>
		BElements<BBearings> Bearings { get; }
        
        /// <summary>
        /// Returns the category image for the given bearings.
        /// </summary>
        Image GetBearingsCategoryImage(BBearings bearings);
	}
}
