/*
 * An element image control that shows the Revit family image of the element in place of the
 * categories image of its base. It redraws when the element's FamilyName property changes.
 */
using System.Drawing;
using System.Windows.Forms;

using RDM = RoadDataModel;
using RD = Autodesk.Revit.DB;

using Autodesk.AutoCAD.Geometry;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Commands;
using REX.Bridges.Common.Resources.Dialogs.Bridge;
using REX.Bridges.Common.Resources.Dialogs.Road;
using REX.Bridges.Common.Resources.Maps;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Resources.Dialogs.Common;
using ELOC = REX.Bridges.Common.Resources.Strings.Bridge.EventsLog;
using REX.Bridges.Common.BridgesManager;
using REX.Bridges.Common.Extension;
using RDM_MU = RoadDataModel.MultiUtils;
using REXC = REX.Common;
using REXC_MU = REX.Common.MultiUtils;
using CV = REX.Bridges.Common.Resources.Strings.Bridge.ControlValues;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	// Class: BElementFamilyImageControl
	public class BElementFamilyImageControl : BElementCategoriesImageControl
	{
		#region Constructors

		public BElementFamilyImageControl()
		{
		}

		public BElementFamilyImageControl(BExtension extension)
			: base(extension)
		{
		}
		#endregion // Constructors


		#region Methods

		#region Virtual Methods

		/// <summary>
		/// This handler does not call the base, so FamilyName is the only property change that
		/// refreshes this control.
		/// </summary>
		protected override void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "FamilyName")
			{
				RefreshImage();
			}
		}

		protected override Image GetImage()
		{
			// Returns null when no element is set.
			if (Element != null)
			{
				return Element.Revit.FamilyImage;
			}
			return null;
		}
		#endregion // Virtual Methods


		#endregion // Methods
	}
}
