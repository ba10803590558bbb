using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents a on-support element set.
	/// </summary>
	public interface IBOnSupportElementSet : IBElementSet
	{
		/// <summary>
		/// Gets the support.
		/// </summary>
		BSupport Support { get; }

		/// <summary>
		/// Gets the cross-section at which the support is situated.
		/// </summary>
		BCrossSection CrossSection { get; }

		/// <summary>
		/// Gives the per-support spacing, width and side offsets of the elements in the set.
		/// </summary>
		IBParameter ElementDistanceParameter { get; }
		IBParameter ElementWidthParameter { get; }
		IBParameter RightElementOffsetParameter { get; }
		IBParameter LeftElementOffsetParameter { get; }
	}
}
