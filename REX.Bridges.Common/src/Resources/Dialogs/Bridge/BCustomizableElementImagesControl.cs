/*
 * An image panel that shows the images the element's bridge supplies for the current element and
 * keeps them up to date. Setting Element unsubscribes from the old element's PropertyChanged,
 * stores the new element, subscribes to it and reloads the images. A later change to the element's
 * Categories property reloads them again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RDM = RoadDataModel;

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
using REX.Bridges.Common.Bridge.RevitDocumentObjects;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	// Class: BCustomizableElementImagesControl
	public class BCustomizableElementImagesControl : REX.Bridges.Common.Resources.Dialogs.Common.BImagesPanel
	{
		#region Constructors

		public BCustomizableElementImagesControl()
		{
		}

		public BCustomizableElementImagesControl(REX.Bridges.Common.Extension.BExtension extension)
			: base(extension)
		{
		}
		#endregion // Constructors

		#region Properties

		public virtual BElement Element
		{
			get { return _Element; }
			set
			{
				// Assigning the same element does nothing, so the handler is never attached twice.
				if (_Element != value)
				{
					// This must run while the field still holds the old element, because that is
					// the element it unsubscribes from.
					OnElementChanging();
					_Element = value;
					OnElementChanged();
				}
			}
		}


		#endregion // Properties

		#region Methods

		#region Virtual Methods

		protected virtual IEnumerable<Image> GetImages()
		{
			// Stays null when there is no element; no bridge is asked for images then.
			IEnumerable<Image> images = null;

			if (Element != null)
			{
				images = Element.Bridge.GetCustomizableElementImages(Element);
			}

			return images;
		}

		protected virtual void OnElementChanged()
		{
			if (Element != null)
			{
				Element.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnElementPropertyChanged);
			}

			RefreshImages();
		}

		protected virtual void OnElementChanging()
		{
			if (Element != null)
			{
				// A new delegate instance still removes the handler, because delegates compare
				// equal by target and method.
				Element.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(OnElementPropertyChanged);
			}
		}

		protected virtual void OnElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "Categories")
			{
				OnElementCategoriesChanged();
			}
		}

		protected virtual void OnElementCategoriesChanged()
		{
			RefreshImages();
		}

		public virtual void RefreshImages()
		{
			Clear();
			Add(GetImages());

			// The first image becomes the shown one; with no images, Image is not assigned here.
			if (Images.Count > 0)
			{
				// Select the first image.
				Image = Images[0];
			}
		}
		#endregion // Virtual Methods


		#endregion // Methods

		#region Fields

		private BElement _Element;	
		#endregion // Fields
	}
}
