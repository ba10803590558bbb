/*
 * An element control for one mass roadway, with all behaviour taken from BElementControl over
 * BMassRoadway.
 */
using REX.Bridges.Common.Bridge.RevitDocumentObjects;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BMassRoadwayControl : BElementControl<BMassRoadway>
	{		
		#region Constructors

		public BMassRoadwayControl()
		{
		}
		#endregion // Constructors
	}
}
