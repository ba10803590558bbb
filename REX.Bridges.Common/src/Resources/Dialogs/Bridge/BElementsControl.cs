/*
 * Lays out a tab panel of per-element controls above an optional bottom control in a horizontal
 * split panel, and keeps the tabs in step with a bridge element list. The base class builds the
 * layout and reports tab changes to the extension's ControlsBridge. The derived class listens to
 * the extension data's BridgeChanging and BridgeChanged events and moves its ListChanged handler
 * from the old bridge's list to the new one. Each list change adds, removes or rebuilds tabs. A
 * dictionary from element to tab control lets a caller select the tab of a given element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

using RoadDataModel.Road;
using REX.Bridges.Common.Resources.Dialogs.Common;


namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
	/// <summary>
	/// TBottomControl needs a parameterless constructor so that an instance can be created when
	/// UseCreateControl is true.
	/// </summary>
	public class BElementsControlBase<TElement, TBottomControl> : Common.BPanel, IBBridgeControl, IBElementsControl
		where TElement : BElement
		where TBottomControl : Control, new()
	{
		private BTabPanel _TabPanel;

		private BSplitPanel _SplitPanel;

		private Control _BottomControl;

		public BElementsControlBase()
		{
			InitializeControl();
		}
		
		public BElementsControlBase(BExtension extension)
			: base(extension)
		{
			InitializeControl();
		}

		private void InitializeControl()
		{
			_SplitPanel = new BSplitPanel();

			_TabPanel = new BTabPanel();

			// Layout is suspended on both panels and on this control until all children are wired,
			// then resumed without forcing a layout pass.
			_TabPanel.SuspendLayout();
			_SplitPanel.SuspendLayout();

			SuspendLayout();

			// TabPanel
			//
			_TabPanel.Dock = DockStyle.Fill;			
			_TabPanel.Name = "_TabPanel";
			_TabPanel.SelectedIndexChanged += OnTabPanelSelectedIndexChanged;
			
			// SplitPanel
			//
			_SplitPanel.Name = "_SplitPanel";
			_SplitPanel.Orientation = Orientation.Horizontal;
			_SplitPanel.Panel1.Controls.Add(_TabPanel);
			// The bottom area starts collapsed, and SetBottomControl opens it once a non-null
			// control is set.
			_SplitPanel.Panel2Collapsed = true;
						
			Controls.Add(_SplitPanel);
									
			// BElementsControlBase
			//			
			base.Name = Name;
			
			// This virtual property is read from the constructor, so an override runs before the
			// derived constructor body and must not rely on derived fields.
			if (UseCreateControl)
			{
				BottomControl = new TBottomControl();
			}

			_TabPanel.ResumeLayout(false);
			_SplitPanel.ResumeLayout(false);

			ResumeLayout(false);
		}

		#region Event handlers

		protected virtual void OnTabPanelSelectedIndexChanged(object sender, EventArgs e)
		{
			OnSelectedTabChanged();
		}

		#endregion

		protected virtual void OnSelectedTabChanged()
		{
			// Selection is reported only when the extension has a controls bridge.
			if (Extension.ControlsBridge != null)
			{
				Extension.ControlsBridge.SetSelected(this);
			}
		}

		public virtual void SetBottomControl(Control value)
		{
			// Setting the same instance again does nothing, while a different value replaces
			// whatever panel 2 held.
			if (_BottomControl != value)
			{
				_BottomControl = value;

				// ... remove previous control from panel 2
				//
				_SplitPanel.Panel2.Controls.Clear();

				// ... if 'BottomControl' is not null
				//
				if (_BottomControl != null)
				{
					// ... create single page tab panel to hold 'BottomControl'
					//
					Control control = _BottomControl;

					if (!(control is BSingleTabPanel) || !(control is BTabPanel))
					{
						control = new BSingleTabPanel
						{
							Controls = { _BottomControl },
							Dock = DockStyle.Fill,
							Name = "_SingleTabPanel",
							UseShadow = false
						};
					}

					// ... set 'Dock' property of 'BottomControl' to 'DockStyle.Fill'
					//
					_BottomControl.Dock = DockStyle.Fill;

					// ... and add 'control' to panel 2
					//
					_SplitPanel.Panel2.Controls.Add(control);
					
					// ... make panel 2 visible
					//
					_SplitPanel.Panel2Collapsed = false;
				}
				else
				{
					// ... if 'BottomControl' is null collapse panel 2
					//
					_SplitPanel.Panel2Collapsed = true;
				}	
			}
		}

		#region Properties

		public virtual BBridge Bridge
		{
			get
			{
				// This is read through the extension on every access, so it follows a bridge
				// replaced in the extension data.
				return Extension.Bridge;
			}
		}

		protected virtual BTabPanel TabPanel
		{
			get
			{
				return _TabPanel;
			}
		}

		protected virtual string EmptyText
		{
			get
			{
				return _TabPanel.EmptyText;
			}
			set
			{
				_TabPanel.EmptyText = value;
			}
		}

		protected virtual BSplitPanel SplitPanel
		{
			get
			{
				return _SplitPanel;
			}
		}

		public virtual Control BottomControl
		{
			get
			{
				return _BottomControl;
			}

			set
			{
				SetBottomControl(value);
			}
		}

		public virtual bool UseCreateControl
		{
			get
			{
				// Defaults to false, so no bottom control is created unless a subclass overrides
				// this.
				return false;
			}
		}
		
		public virtual IBElementControl SelectedElementControl
		{
			get
			{
				// Gives null when no tab is selected or the selected tab is not a BElementControl.
				return _TabPanel.SelectedTab as BElementControl;
			}
		}

		#endregion

		#region IBElementsControl Members

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual string Name
		{
			get
			{
				// This constant is also assigned to the control's own Name during initialization,
				// and it hides the inherited Control.Name.
				return "BElementsControl";
			}
		}

		public virtual bool SelectTab(BElement element)
		{
			// The base keeps no element map, so it always reports failure; BElementsControl
			// overrides this with a dictionary lookup.
			return false;
		}
		
		public void SelectTab(Control elementControl)
		{
			// A null argument leaves the current selection unchanged.
			if (elementControl != null)
			{
				TabPanel.SelectedTab = elementControl;
			}
		}

		#endregion
	}

	public abstract class BElementsControl<TElement, TBottomControl> : BElementsControlBase<TElement, TBottomControl>
		where TElement : BElement
		where TBottomControl : Control, new()
	{
		public BElementsControl(BExtension extension)
			: base(extension)
		{
			// Only the bridge events are hooked here; the list handler and the first tabs come
			// with the first BridgeChanged event.
			Initialize();

			ElementControls = new Dictionary<BElement, Control>();
			Disposed += OnDisposed;
		}

		private void OnDisposed(object sender, EventArgs e)
		{	
			// Unhooks the events and drops the map entries; the tab controls themselves are
			// disposed with the tab panel.
			Extension.Data.BridgeChanged -= OnExtensionDataBridgeChanged;
			Extension.Data.BridgeChanging -= OnExtensionDataBridgeChanging;

			// Bridge is tested before Elements because a derived Elements getter may dereference
			// the bridge.
			if (Bridge != null && Elements != null)
			{
				Elements.ListChanged -= OnElementsListChanged;
			}

			ElementControls.Clear();
		}

		#region Initializations

		private void Initialize()
		{
			Extension.Data.BridgeChanged += OnExtensionDataBridgeChanged;
			Extension.Data.BridgeChanging += OnExtensionDataBridgeChanging;
		}

		#endregion

		#region Event handlers

		protected virtual void OnExtensionDataBridgeChanging(object sender, EventArgs e)
		{
			OnExtensionDataBridgeChanging();
		}

		protected virtual void OnExtensionDataBridgeChanging()
		{
			// This detaches from the old bridge's list before it is replaced, so later changes to
			// that list no longer touch the tabs.
			if (Bridge != null && Elements != null)
			{
				Elements.ListChanged -= OnElementsListChanged;
			}
		}

		protected virtual void OnExtensionDataBridgeChanged(object sender, EventArgs e)
		{
			OnExtensionDataBridgeChanged();
		}

		protected virtual void OnExtensionDataBridgeChanged()
		{
			if (Bridge != null && Elements != null)
			{
				Elements.ListChanged += OnElementsListChanged;

				// A synthetic Reset builds tabs for everything already in the new list, since no
				// ListChanged event is raised for existing contents.
				UpdateElementControls(new ListChangedEventArgs(ListChangedType.Reset, 0));
			}
		}

		protected virtual void OnElementsListChanged(object sender, ListChangedEventArgs e)
		{
			UpdateElementControls(e);
		}

		#endregion

		protected abstract IBElementControl<TElement> NewElementControl(TElement element);

		public abstract BBindingList<TElement> Elements
		{
			get;
		}

		protected virtual void UpdateElementControls(ListChangedEventArgs e)
		{
			// The closure below captures nIndex. For ItemAdded it is the list's new index, while
			// Reset advances it per element so that each tab lands at the end.
			int nIndex = e.NewIndex;

			Action<TElement> functionCreate = (elementArg) =>
				{
					IBElementControl<TElement> elementControl =
						NewElementControl(elementArg);

					if (elementControl != null)
					{
						// Each tab control shares this control's extension.
						elementControl.Extension = Extension;
					}

					Control elementControl2 = elementControl as Control;

					TabPanel.InsertTab(nIndex, elementControl2);

					// When elements compare equal as keys, only the first one's tab is mapped, so
					// SelectTab reaches that tab.
					if (!ElementControls.ContainsKey(elementArg))
					{
						ElementControls.Add(elementArg, elementControl2);
					}
				};

			// Only ItemAdded, ItemDeleted and Reset change the tabs; other change types such as
			// ItemChanged or ItemMoved leave them as they are.
			if (e.ListChangedType == ListChangedType.ItemAdded)
			{
				// The tab goes in at the element's list index so that tab order matches list
				// order; for example, adding at index 2 of A, B, C inserts the new tab before C's
				// tab.
				TElement sourceElement = Elements[e.NewIndex];
				functionCreate(sourceElement);
			}
			else if (e.ListChangedType == ListChangedType.ItemDeleted)
			{
				// ... get tabControl to remove
				//
				Control elementControl = TabPanel.GetTab(e.NewIndex);

				// ... remove tab control
				//
				TabPanel.RemoveTab(e.NewIndex);

				// ... find element of removed tab
				//
				BElement keyToRemove = null;

				// The deleted element is no longer in the list, so its key is found by searching
				// the map's values for the removed tab control.
				foreach (KeyValuePair<BElement, Control> kvp in ElementControls)
				{
					if (kvp.Value == elementControl)
					{
						keyToRemove = kvp.Key;
						break;
					}
				}

				if (keyToRemove != null)
				{
					ElementControls.Remove(keyToRemove);
				}

				// The removed tab control is disposed here after leaving both the panel and the
				// map.
				elementControl.Dispose();
			}
			else if (e.ListChangedType == ListChangedType.Reset)
			{
				// Every tab and map entry is dropped, then recreated in list order.
				TabPanel.ClearTabs();
				ElementControls.Clear();

				nIndex = 0;

				foreach (TElement element in Elements)
				{
					functionCreate(element);
					nIndex++;
				}
			}
		}

		protected Dictionary<BElement, Control> ElementControls
		{
			get;
			// This is assigned once in the constructor and cleared on dispose.
			private set;
		}

		public override bool SelectTab(BElement element)
		{
			bool result = false;

			Control tabControl = null;

			// An unknown element leaves tabControl null, so the result stays false.
			ElementControls.TryGetValue(element, out tabControl);

			if (tabControl != null)
			{
				SelectTab(tabControl);

				result = true;
			}

			return result;
		}
	}
}
