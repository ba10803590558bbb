/*
 * An element control for one pier; all of its behaviour comes from BElementControl with BPier as
 * the element type.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.RevitDocumentObjects;
using REX.Bridges.Common.Resources.Maps;
using REX.Bridges.Common.Resources.Strings;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	/// <summary>
	/// Summary description for BPierControl.
	/// </summary>
	public class BPierControl : BElementControl<BPier>
	{
		public BPierControl()
		{
		}
	}
}
