namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Represents a set of bridge elements
	/// </summary>
	public interface IBElementSet : IBElement
	{
		/// <summary>
		/// Gets the side of this bridge element.
		/// </summary>
		/// <remarks>
		/// Normally, it is BElementSide.Center or BElementSide.Left or BElementSide.Right.
		/// </remarks>
		BElementSide Side { get; }

		/// <summary>
		/// 객체의 개수를 설정하는데 사용하는 Parameter이다.
		/// </summary>
		IBParameter NOfElementsParameter { get; }
	}
}
