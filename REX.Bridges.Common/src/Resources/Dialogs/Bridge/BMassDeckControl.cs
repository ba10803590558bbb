/*
 * An element control for one mass deck; all of its behaviour comes from BElementControl with
 * BMassDeck as the element type.
 */
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.RevitDocumentObjects;
using REX.Bridges.Common.Resources.Maps;
using REX.Bridges.Common.Resources.Strings;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	/// <summary>
	/// Summary description for BMassDeckControl.
	/// </summary>
	public class BMassDeckControl : BElementControl<BMassDeck>
	{		
		public BMassDeckControl()
		{

		}
	}
}
