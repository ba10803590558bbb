using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
	/// <summary>
	/// These bridge capability interfaces each expose one element collection along with the
	/// category image used to show it.
	/// </summary>
	public interface IBridgeWithAbutments
	{
		/// <summary>
		/// Gets the abutments of this bridge.
		/// </summary>
		BElements<BAbutment> Abutments { get; }

        /// <summary>
        /// It enables to avoid the biggest Image.
        /// </summary>
        /// <param name="abutment"></param>
        Image GetAbutmentCategoryImage(BAbutment abutment);
	}
}
