namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Length and Number match EUnitType, so the member order matters for the mapping.
	/// </summary>
	public enum BParameterType
	{
		// 참고: UnitType과 연관됨.
		/// <summary>
		/// It is the same with EUnitType.Length.
		/// </summary>
        Length, 
		/// <summary>
		/// Angle, Slope and Integer carry no stated EUnitType counterpart.
		/// </summary>
		Angle,
		Slope,
		/// <summary>
		/// It is the same with EUnitType.Number.
		/// </summary>
        Number, 
		Integer
	}
}
