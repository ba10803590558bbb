using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge.Analytical
{
	/// <summary>
	/// Each element can give its analytical model at a cross-section, at a station and skew, or
	/// independent of geometry.
	/// </summary>
	public interface IBElementAnalytical
	{
		/// <summary>
		/// Gets the analytical model at the specified cross section.
		/// </summary>
		/// <param name="crossSection"></param>
		BAnalyticalModel GetAnalyticalModel(BCrossSection crossSection);

		/// <summary>
		/// Gets the analytical model at the specified station and skew angle.
		/// </summary>
		/// <param name="station"></param>
		/// <param name="skewAngle"></param>
		BAnalyticalModel GetAnalyticalModel(double station, double skewAngle);

		/// <summary>
		/// Gets the analytical model independently on geometry of road and bridge.
		/// </summary>
		BAnalyticalModel GetAnalyticalModel();
	}
}
