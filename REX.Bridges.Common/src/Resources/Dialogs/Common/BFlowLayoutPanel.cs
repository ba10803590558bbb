/*
 * A flow layout panel that can stretch chosen children across the axis that crosses the flow and
 * resize itself to fit its children. Stretch is offered to the designer as an extender property
 * for direct children. StretchControls and Trim run again when children are added, removed or
 * resized and when the panel's size or visibility changes. Each method has a flag that turns
 * nested calls, caused by its own size changes, into no-ops. BeginUpdate and EndUpdate count
 * nested suspensions of drawing, and Load fires when the control is created.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Native;
using REX.Common;
using Autodesk.REX.Framework;
using System.Drawing;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	/// <summary>
	/// Stretch appears in the property grid of controls for which CanExtend holds, that is, direct
	/// children of this panel.
	/// </summary>
	[ProvideProperty("Stretch", typeof(Control))]
	public class BFlowLayoutPanel : FlowLayoutPanel, IBExtensionControl, IExtenderProvider
	{
		#region Private
		/// <summary>
		/// Guards against re-entry. Setting Width or Height in StretchControls raises
		/// OnSizeChanged, which calls StretchControls again; while the flag is set, that nested
		/// call returns at once.
		/// </summary>
		private bool _Streatching;
		/// <summary>
		/// Same kind of guard for Trim, which child SizeChanged handlers and OnSizeChanged also
		/// call.
		/// </summary>
		private bool _Trimming;
		private BExtension _Extension;
		private bool _Loaded;
		private int _UpdateCountCore;
		/// <summary>
		/// List of children marked for stretching, created on first use. Code that only reads it
		/// checks this field for null, so no list is allocated just to answer a query.
		/// </summary>
		private List<Control> _StretchExtendeesCore;
		private bool _TrimToMax;
		private bool _TrimToLast;
		#endregion Private

		#region Default

		private static readonly Padding BMargin = BDefaultValue.Forms.BFlowLayoutPanel.BMargin;

		private static readonly Size BMaximumSize = BDefaultValue.Forms.BFlowLayoutPanel.BMaximumSize;

		private static readonly Size BMinimumSize = BDefaultValue.Forms.BFlowLayoutPanel.BMinimumSize;

		private static readonly Padding BPadding = BDefaultValue.Forms.BFlowLayoutPanel.BPadding;

		private static readonly Size BSize = BDefaultValue.Forms.BFlowLayoutPanel.BSize;

		#endregion Default
		#region Constructors

		public BFlowLayoutPanel() : base()
		{

			InitializeControl();
		}

		/// <summary>
		/// The given extension is stored directly, so OnExtensionChanged does not fire here.
		/// </summary>
		public BFlowLayoutPanel(BExtension extension) : this()
		{

			_Extension = extension;
		}

		#endregion Constructors

		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackColor
		{
			get
			{
				return Color.Transparent;
			}
		}

		protected override Padding DefaultMargin
		{
			get { return BMargin; }
		}

		protected override Size DefaultMaximumSize
		{
			get { return BMaximumSize; }
		}

		protected override Size DefaultMinimumSize
		{
			get { return BMinimumSize; }
		}

		protected override Padding DefaultPadding
		{
			get { return BPadding; }
		}

		protected override Size DefaultSize
		{
			get { return BSize; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BExtension Extension //: IBExtensionControl
		{
			get
			{
				// Unlike the edit box, this getter searches whenever nothing is stored, with no
				// parent check, so it searches again on each read while nothing is found.
				if (_Extension == null)
				{
					Extension = BExtensionControl.FindExtension(this);
				}

				return _Extension;
			}
			set
			{
				if (_Extension != value)
				{
					_Extension = value;
					OnExtensionChanged();

				}
			}
		}

		[Browsable(false)]
		public virtual IBExtensionObject ExtensionParentObject //: IBExtensionControl
		{
			get
			{
				return BExtensionControl.FindExtensionParentObject(this);
			}
		}

		public event EventHandler Load;

		[Browsable(false)]
		public virtual bool Loaded
		{
			get
			{
				return _Loaded;
			}
		}

		[Browsable(false)]
		public virtual REXApplication ThisApplication
		{
			get
			{
				return Extension.ThisApplication;
			}
		}

		[Browsable(false)]
		public virtual REXContext ThisContext
		{
			get
			{
				return Extension.ThisContext;
			}
		}

		[Browsable(false)]
		public virtual REXExtension ThisExtension
		{
			get
			{
				return Extension;
			}
		}

		protected virtual int UpdateCountCore
		{
			get { return _UpdateCountCore; }
			set { _UpdateCountCore = value; }
		}

		protected virtual List<Control> StretchExtendeesCore
		{
			get
			{
				if (_StretchExtendeesCore == null)
				{
					_StretchExtendeesCore = new List<Control>();
				}

				return _StretchExtendeesCore;
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Stretches the children, then subscribes to the new child's SizeChanged so that later
		/// resizes trim the panel again. It trims before the base raises ControlAdded.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			StretchControls();
			e.Control.SizeChanged += OnControlSizeChanged;
			Trim();
			base.OnControlAdded(e);
		}

		protected virtual void OnControlSizeChanged(object sender, EventArgs e)
		{
			Trim();
		}

		/// <summary>
		/// Unsubscribes, so a removed control no longer triggers Trim on this panel.
		/// </summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			e.Control.SizeChanged -= OnControlSizeChanged;
			Trim();
			base.OnControlRemoved(e);
		}

		private void InitializeControl()
		{
			base.BackColor = BackColor;
		}

		#endregion Methods

		#region IBExtensionObject

		/// <summary>
		/// Counts only once a window handle exists, and the first call suspends drawing. Before the
		/// handle exists nothing is counted, so a matching EndUpdate returns false.
		/// </summary>
		public virtual void BeginUpdate()
		{
			if (IsHandleCreated)
			{
				if (UpdateCountCore == 0)
				{
					BUser32.BeginUpdate(this);
				}

				UpdateCountCore++;
			}
		}

		/// <summary>
		/// Returns false when no BeginUpdate is pending; the call that brings the count to zero
		/// resumes drawing. For example, Begin, Begin, End leaves a count of 1 and drawing still
		/// suspended; one more End reaches 0, resumes drawing and refreshes if asked.
		/// </summary>
		public virtual bool EndUpdate(bool refresh)
		{
			if (UpdateCountCore <= 0)
				return false;

			UpdateCountCore--;
			if (UpdateCountCore == 0)
			{
				BUser32.EndUpdate(this);
				if (refresh)
				{
					Refresh();
				}
			}

			return true;
		}

		public virtual bool EndUpdate()
		{
			return EndUpdate(true);
		}
		#endregion IBExtensionObject

		#region IExtenderProvider

		bool IExtenderProvider.CanExtend(object extendee)
		{
			var control = extendee as Control;

			return (control != null) && (control.Parent == this);
		}

		[DefaultValue(false)]
		[DisplayName("Stretch")]
		public virtual bool GetStretch(Control extendee)
		{
			return (extendee != null) && (_StretchExtendeesCore != null) && StretchExtendeesCore.Contains(extendee);
		}

		/// <summary>
		/// Marking a child re-stretches the children at once, and a duplicate mark is ignored.
		/// Unmarking only removes the child from the list, so it keeps its current size.
		/// </summary>
		public virtual void SetStretch(Control extendee, bool value)
		{
			if (extendee != null)
			{
				if (value)
				{
					if ((_StretchExtendeesCore == null || (!StretchExtendeesCore.Contains(extendee))))
					{
						StretchExtendeesCore.Add(extendee);

						StretchControls();
					}
				}
				else
				{
					if ((_StretchExtendeesCore != null) && StretchExtendeesCore.Contains(extendee))
					{
						StretchExtendeesCore.Remove(extendee);
					}
				}
			}
		}
		#endregion IExtenderProvider

		#region Methods
		/// <summary>
		/// The base runs first; stretching and trimming happen only while the panel is visible.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Visible)
			{
				StretchControls();
				Trim();
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				StretchControls();
				Trim();
			}
		}

		/// <summary>
		/// For vertical flows, widths change; for horizontal flows, heights change. Only visible
		/// children count. With TrimToMax, the panel's cross size becomes the largest child size
		/// plus that child's margin plus the panel padding, and it drops to 0 when no child is
		/// visible. Otherwise the client size is used. Each stretched child gets that size minus
		/// its margin and the padding. Example: TopDown, padding 6 horizontally, children 100 and
		/// 80 wide, each with margin 6: sz = 112, the panel becomes 112 wide, and a stretched
		/// 80-wide child becomes 100.
		/// </summary>
		public virtual void StretchControls()
		{
			if (!_Streatching)
			{
				_Streatching = true;
				if (Visible)
				{
					List<Control> visibleControls = new List<Control>();
					foreach (Control item in Controls)
					{
						if (item.Visible)
						{
							visibleControls.Add(item);
						}
					}

					int sz = 0;
					if ((FlowDirection == FlowDirection.BottomUp) || (FlowDirection == FlowDirection.TopDown))
					{
						if (TrimToMax)
						{
							if (visibleControls.Count > 0)
							{
								foreach (Control item in visibleControls)
								{
									int w = item.Width + item.Margin.Horizontal + Padding.Horizontal;
									if (w > sz)
									{
										sz = w;
									}
								}
							}
							if (Width != sz)
							{
								Width = sz;
							}
						}
						else
						{
							sz = ClientSize.Width;
						}

						foreach (Control item in visibleControls)
						{
							if (GetStretch(item))
							{
								int itemWidth = sz - item.Margin.Horizontal - Padding.Horizontal;
								if (itemWidth != item.Width)
								{
									item.Width = itemWidth;
								}
							}
						}
					}
					else
					{
						if (TrimToMax)
						{
							if (visibleControls.Count > 0)
							{
								foreach (Control item in visibleControls)
								{
									int h = item.Height + item.Margin.Vertical + Padding.Vertical;
									if (h > sz)
									{
										sz = h;
									}
								}
							}
							if (Height != sz)
							{
								Height = sz;
							}
						}
						else
						{
							sz = ClientSize.Height;
						}

						foreach (Control item in visibleControls)
						{
							if (GetStretch(item))
							{
								int itemHeight = sz - item.Margin.Vertical - Padding.Vertical;
								if (item.Height != itemHeight)
								{
									item.Height = itemHeight;
								}
							}
						}
					}
				}
				_Streatching = false;
			}
		}
		/// <summary>
		/// Acts only with TrimToLast and sets the size along the flow axis. The total is every
		/// child, hidden ones included, plus its margin, plus the padding; vertical flows also add
		/// the border (Height minus ClientSize.Height). Example: TopDown, padding 4 vertically,
		/// border 2, children 20 and 30 high with margin 6 each: 4 + 2 + 26 + 36 = 68.
		/// </summary>
		public virtual void Trim()
		{
			if (!_Trimming)
			{
				_Trimming = true;
				if (TrimToLast)
				{
					int sz = 0;
					if ((FlowDirection == FlowDirection.BottomUp) || (FlowDirection == FlowDirection.TopDown))
					{
						sz = 0 + (Padding.Vertical + (Height - ClientSize.Height));
						foreach (Control item in Controls)
						{
							sz = sz + (item.Height + item.Margin.Vertical);
						}
						if (Height != sz)
						{
							Height = sz;
						}
					}
					else if ((FlowDirection == FlowDirection.LeftToRight) || (FlowDirection == FlowDirection.RightToLeft))
					{
						sz = 0 + Padding.Horizontal;
						foreach (Control item in Controls)
						{
							sz = sz + (item.Width + item.Margin.Horizontal);
						}
						if (Width != sz)
						{
							Width = sz;
						}
					}
				}
				_Trimming = false;
			}
		}
		#endregion Methods

		#region OnRendering

		/// <summary>
		/// Once the base creation logic is done, the panel marks itself loaded and raises Load.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			OnLoad();
		}

		protected virtual void OnLoad()
		{
			_Loaded = true;

			// Copied to a local so that the handler list cannot change between the null check and
			// the call.
			EventHandler handler = Load;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		protected virtual void OnExtensionChanged()
		{
		}

		#endregion OnRendering
		#region Properties

		/// <summary>
		/// On a change, the panel re-stretches at once.
		/// </summary>
		[DefaultValue(false)]
		public virtual bool TrimToMax
		{
			get { return _TrimToMax; }
			set
			{
				if (_TrimToMax != value)
				{
					_TrimToMax = value;
					StretchControls();
				}
			}
		}

		/// <summary>
		/// On a change, the panel trims at once.
		/// </summary>
		[DefaultValue(false)]
		public virtual bool TrimToLast
		{
			get { return _TrimToLast; }
			set
			{
				if (_TrimToLast != value)
				{
					_TrimToLast = value;
					Trim();
				}
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Computes a size without applying it. Along the flow, child sizes and margins are summed;
		/// across it, the largest child size is taken without margins. Padding is added to both,
		/// and hidden children count too. Example: LeftToRight, children 50x20 and 30x25 with
		/// horizontal margin 6, padding 4 each way: 96 x 29.
		/// </summary>
		public virtual Size GetPreferedSize()
		{
			int sx = 0;
			int sy = 0;

			if ((FlowDirection == FlowDirection.BottomUp) || (FlowDirection == FlowDirection.TopDown))
			{
				foreach (Control item in Controls)
				{
					sx = Math.Max(sx, item.Width);
					sy = sy + (item.Height + item.Margin.Vertical);
				}
			}
			else
			{
				foreach (Control item in Controls)
				{
					sy = Math.Max(sy, item.Height);
					sx = sx + (item.Width + item.Margin.Horizontal);
				}
			}

			return new Size(sx + Padding.Horizontal, sy + Padding.Vertical);
		}

		#endregion Methods
	}
}
