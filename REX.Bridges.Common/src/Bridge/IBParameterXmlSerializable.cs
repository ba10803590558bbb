/*
 * Hides four IBParameter members with settable versions; of these, only BridgeName is read-only on
 * IBParameter.
 */
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge
{
	public interface IBParameterXmlSerializable : IBParameter
	{
		new string BridgeName { get; set; }

		new string Text { get; set; }

		new bool Visible { get; set; }

		new string Symbol { get; set; }
	}
}
