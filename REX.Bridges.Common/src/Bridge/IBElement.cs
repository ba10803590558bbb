namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents an element in a bridge software.
	/// </summary>
	public interface IBElement
	{
		/// <summary>
		/// Returns the name of this element.
		/// </summary>
		string Name { get; }

		/// <summary>
		/// Gets the UI Name of this element.
		/// </summary>
		string DisplayName { get; }
	}
}
