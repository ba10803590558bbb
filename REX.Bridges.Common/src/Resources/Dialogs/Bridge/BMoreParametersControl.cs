/*
 * A parameters control that lists the element's more parameters in place of the base set. It
 * refreshes when the element's Revit object raises MoreParametersChanged and ignores category
 * changes.
 */
using System.Collections.Generic;
using System.ComponentModel;

using REX.Bridges.Common.Bridge;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public class BMoreParametersControl : BParametersControl
	{		
		#region Constructors

		public BMoreParametersControl()
		{
		}
		#endregion // Constructors

		#region Methods

		#region Virtual Methods


		protected override IEnumerable<IBParameter> GetParameters()
		{
			// The iterator reads Element only when the list is enumerated, not when GetParameters
			// is called.
			foreach (IBParameter parameter in Element.GetMoreParameters())
			{
				yield return parameter;
			}
		}

		protected override void OnElementChanged()
		{
			base.OnElementChanged();

			if (Element != null)
			{
				Element.Revit.MoreParametersChanged += new System.EventHandler(OnElementRevitMoreParametersChanged);
			}
		}

		protected virtual void OnElementRevitMoreParametersChanged(object sender, System.EventArgs e)
		{
			RefreshParameters();
		}

		/// <summary>
		/// Left empty on purpose, so a category change does not refresh the list.
		/// </summary>
		protected override void OnElementCategoriesChanged(object sender, ListChangedEventArgs e)
		{
			// Do not refresh the parameters
		}
		#endregion // Virtual Methods


		#endregion // Methods
	}
}
