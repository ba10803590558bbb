/*
 * Declares the tab control for a single abutment element, adding nothing to its base control.
 */
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BAbutmentControl : BElementControl<BAbutment>
	{
		public BAbutmentControl()
		{
		}
	}
}
