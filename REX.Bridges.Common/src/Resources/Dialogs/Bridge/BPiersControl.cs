/*
 * Lists the piers of the current bridge, with one BPierControl for each pier. When the list
 * becomes empty, it shows the no-piers text instead.
 */
using System.Windows.Forms;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.BTypes;
using REX.Bridges.Common.Collections;
using IBS = REX.Bridges.Common.Resources.Strings.Bridge;
using REX.Bridges.Common.Resources.Dialogs.Common;
using ELOC = REX.Bridges.Common.Resources.Strings.Bridge.EventsLog;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BPiersControl : BElementsControl<BPier, Control>
	{
		public BPiersControl(BExtension extension)
		: base(extension)
		{
		}

		protected override void OnElementsListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// The base handles the list change first; after that, the empty text is set from the
			// current count.
			base.OnElementsListChanged(sender, e);

			if (Elements.Count > 0)
			{
				EmptyText = null;
			}
			else
			{
				EmptyText = IBS.NoPiersDefined;
			}
		}

		protected override IBElementControl<BPier> NewElementControl(BPier element)
		{
			return new BPierControl
			{
				Element = element
			};
		}

		public override BBindingList<BPier> Elements
		{
			// The bridge must implement IBridgeWithPiers, or this cast throws
			// InvalidCastException.
			get { return ((IBridgeWithPiers)Bridge).Piers; }
		}
	}
}
