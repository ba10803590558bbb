/*
 * Pairs a display text with a read-only list of category values.
 */
using System.Collections.ObjectModel;

namespace REX.Bridges.Common.Bridge.ElementCategory
{
	public interface IBElementCategoryType
	{
		string Text { get; }

		ReadOnlyCollection<BElementCategory> Values { get; }
	}
}
