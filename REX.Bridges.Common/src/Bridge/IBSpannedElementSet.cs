using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents a on-support element set.
	/// </summary>
	public interface IBSpannedElementSet : IBElementSet
	{
		/// <summary>
		/// Width of the elements, which is shared by both supports of the span.
		/// </summary>
		IBParameter ElementWidthParameter { get; }

		/// <summary>
		/// Gets the front support.
		/// </summary>
		BSupport FrontSupport { get; }
		/// <summary>
		/// Gets the back support.
		/// </summary>
		BSupport BackSupport { get; }

		/// <summary>
		/// Gets the cross-section at which the front support is situated.
		/// </summary>
		BCrossSection FrontCrossSection { get; }
		/// <summary>
		/// Spacing and side offsets at the front support.
		/// </summary>
		IBParameter FrontElementDistanceParameter { get; }
		IBParameter FrontRightElementOffsetParameter { get; }
		IBParameter FrontLeftElementOffsetParameter { get; }

		/// <summary>
		/// Gets the cross-section at which the back support is situated.
		/// </summary>
		BCrossSection BackCrossSection { get; }
		/// <summary>
		/// Spacing and side offsets at the back support.
		/// </summary>
		IBParameter BackElementDistanceParameter { get; }
		IBParameter BackRightElementOffsetParameter { get; }
		IBParameter BackLeftElementOffsetParameter { get; }
	}
}
