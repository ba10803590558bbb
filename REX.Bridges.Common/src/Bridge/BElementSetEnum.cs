namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Version marker for bridge XML; zero means no version, so older unmarked files read as
	/// NotVersioned.
	/// </summary>
	public enum BBridgeVersionInfo
	{
		/// <summary>
		/// Bridge Xml는 버전을 가지고 있지 않다.
		/// </summary>
		NotVersioned = 0,

		/// <summary>
		/// 2013.01: the files written without a version.
		/// </summary>
		Version201301 = NotVersioned,

		/// <summary>
		/// 2013.02
		/// </summary>
		Version201302
	}

	public enum BElementMessageResource
	{
		None = 0,
	}
}
