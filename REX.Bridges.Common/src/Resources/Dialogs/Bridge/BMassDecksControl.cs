/*
 * Lists the decks of the current bridge. It makes one BMassDeckControl per deck and gives that
 * deck to the control.
 */
using System.Windows.Forms;

using REX.Bridges.Common.Bridge.Interfaces;
using ELOC = REX.Bridges.Common.Resources.Strings.Bridge.EventsLog;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BMassDecksControl : BElementsControl<BMassDeck, Control>
	{
		public BMassDecksControl(BExtension extension)
		: base(extension)
		{
		}

		protected override IBElementControl<BMassDeck> NewElementControl(BMassDeck element)
		{
			return new BMassDeckControl
			{
				Element = element
			};
		}

		public override BBindingList<BMassDeck> Elements
		{
			// The bridge must implement IBridgeWithDecks; otherwise the cast throws
			// InvalidCastException.
			get { return ((IBridgeWithDecks)Bridge).Decks; }
		}
	}
}
