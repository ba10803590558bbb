namespace REX.Bridges.Common.Extension
{
	/// <summary>
	/// Provides a way that a object has a BExtensionObject as parent.
	/// </summary>
	public interface IBExtensionChildObject : IBExtensionObject
	{
		/// <summary>
		/// Gets the parent BExtensionObject.
		/// </summary>
		IBExtensionObject ExtensionParentObject { get; }
	}
}
