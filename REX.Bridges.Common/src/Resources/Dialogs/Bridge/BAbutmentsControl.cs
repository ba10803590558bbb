/*
 * Connects the generic element-tab control to the current bridge's abutment list. It builds one
 * abutment tab control per element and hands it the element to show.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BAbutmentsControl : BElementsControl<BAbutment, System.Windows.Forms.Control>
	{
		public BAbutmentsControl(BExtension extension)
			: base(extension)
		{
		}

		protected override IBElementControl<BAbutment> NewElementControl(BAbutment element)
		{
			return new BAbutmentControl() { Element = element };
		}

		public override BBindingList<BAbutment> Elements
		{
			get
			{
				// Callers test Bridge for null first. A bridge without the abutment interface
				// makes this cast throw.
				return ((IBridgeWithAbutments)Bridge).Abutments;
			}
		}
	}
}
