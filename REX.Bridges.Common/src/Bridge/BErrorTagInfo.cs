using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Contains info about the single place where an error appears.
	/// Currently a combination of an element and one of its Parameters.
	/// </summary>
	public class BErrorTagInfo
	{
		private readonly IBParameter _Parameter;
		private readonly BElement _Element;

		/// <summary>
		/// Both arguments are stored as given. Neither is checked for null.
		/// </summary>
		public BErrorTagInfo(IBParameter param, BElement elem)
		{
			_Parameter = param;
			_Element = elem;
		}

		public IBParameter Parameter
		{
			get { return _Parameter; }
		}

		public BElement Element
		{
			get { return _Element; }
		}
	}
}
