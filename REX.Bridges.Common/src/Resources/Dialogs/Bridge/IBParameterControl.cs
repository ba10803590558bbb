/*
 * Gives a UI control access to the bridge parameter it edits.
 */
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public interface IBParameterControl
	{
		IBParameter Parameter { get; }
	}
}
