/*
 * A dialog that shows one bridge element's family type, family image and more parameters, with a
 * Close button. Setting Element hands it to the three child controls and moves the
 * FamilyNameChanged subscription from the previous element to the new one. When the family name
 * changes, the type and image controls get the element again and the form repaints with its
 * children. When shown, the form takes its owner's icon and a title built from the owner's title
 * and the element name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.RevitDocumentObjects;
using REX.Bridges.Common.BridgesManager;
using REX.Bridges.Common.Commands;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Utilities.ExtensionMethods;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	public partial class BMoreParametersForm : BExtensionForm
	{				
		#region Constructors

		public BMoreParametersForm()
		{
			InitializeComponent();
			// Runs after InitializeComponent, because the close button is created there.
			InitializeControl();
		}

		public BMoreParametersForm(BExtension extension)
			: base(extension)
		{
			InitializeComponent();
			InitializeControl();
		}
		#endregion // Constructors

		#region Methods

		private void InitializeControl()
		{
			_CloseButton.Text = Strings.BElementControls.CloseButton;
		}
		#region Virtual Methods

		protected virtual void OnCloseButtonClick(object sender, System.EventArgs e)
		{
			Close();
		}

		protected virtual void OnBridgeElementChanged(BElement previousValue)
		{
			if (previousValue != null)
			{
				// Unsubscribing here stops a replaced element from refreshing this form.
				previousValue.FamilyNameChanged -= new EventHandler(OnFamilyNameChanged);
			}

			if (_BridgeElement != null)
			{
				FamilyTypeControlCore.Element = _BridgeElement;
				FamilyImageControlCore.Element = _BridgeElement;

				MoreParametersControlCore.Element = _BridgeElement;

				Element.FamilyNameChanged += new EventHandler(OnFamilyNameChanged);
			}
			else
			{
				// A null element clears all three child controls.
				FamilyTypeControlCore.Element = null;
				FamilyImageControlCore.Element = null;

				MoreParametersControlCore.Element = null;
			}
		}

		protected virtual void OnFamilyNameChanged(object sender, EventArgs e)
		{
			// The element is assigned again so the type and image controls reload their content
			// for the new family.
			FamilyTypeControlCore.Element = _BridgeElement;
			FamilyImageControlCore.Element = _BridgeElement;
			Invalidate(true);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			Icon = Owner != null ? Owner.Icon : null;

			// For example, owner title "Bridge" and element "Pier 1" give "Bridge - Pier 1". With
			// no owner, Text is null here and the next line gives only the element name. With no
			// element, the title is null.
			Text = Owner != null ? Owner.Text + " - " : null;
			Text = Element != null ? Text + Element.Name : null;
		}
		#endregion // Virtual Methods

		#endregion // Methods

		#region Properties

		public virtual BElement Element
		{
			get { return _BridgeElement; }
			set
			{
				// Assigning null always runs the change, so the child controls are cleared even if
				// they already hold null.
				if (value != _BridgeElement || value == null)
				{
					var previousValue = Element;
					_BridgeElement = value;
					OnBridgeElementChanged(previousValue);
				}
			}
		}

		protected virtual BMoreParametersControl MoreParametersControlCore
		{
			get { return _MoreParametersControlCore; }
		}
		protected virtual BFamilyTypeControl FamilyTypeControlCore
		{
			get { return _FamilyTypeControlCore; }
		}
		protected virtual BElementFamilyImageControl FamilyImageControlCore
		{
			get { return _FamilyImageControlCore; }
		}
		#endregion // Properties

		#region Fields

		private BElement _BridgeElement = null;

		private BMoreParametersControl _MoreParametersControlCore;
		private BFamilyTypeControl _FamilyTypeControlCore;
		private BElementFamilyImageControl _FamilyImageControlCore;
		#endregion // Fields
	}
}
