/*
 * Declares a public class whose only member is an empty parameterless constructor, so creating one
 * does nothing beyond allocating the object.
 */
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Extension.Revit;
using static REX.Bridges.Common.Extension.Revit.User32.WinEvent;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Properties;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Mathematics;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class REVITAPITEST
	{
		public REVITAPITEST()
		{
		}
	}
}
