/*
 * Lists the roadways of the current bridge. It makes one BMassRoadwayControl for each roadway and
 * gives that roadway to the control.
 */
using System.Windows.Forms;

using REX.Bridges.Common.Bridge.Interfaces;
using ELOC = REX.Bridges.Common.Resources.Strings.Bridge.EventsLog;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BMassRoadwaysControl : BElementsControl<BMassRoadway, Control>
	{
		public BMassRoadwaysControl(BExtension extension)
		: base(extension)
		{
		}

		protected override IBElementControl<BMassRoadway> NewElementControl(BMassRoadway element)
		{
			return new BMassRoadwayControl
			{
				Element = element
			};
		}

		public override BBindingList<BMassRoadway> Elements
		{
			// The bridge must implement IBridgeWithRoadways, or this cast throws
			// InvalidCastException.
			get { return ((IBridgeWithRoadways)Bridge).Roadways; }
		}
	}
}
