/*
 * A panel that raises its own Load event after the control is created, and sets the Loaded flag at
 * the same moment. It also finds its extension lazily and caches it. BeginUpdate and EndUpdate
 * calls can be nested: a counter makes only the outermost pair call BUser32. The default margin,
 * padding and sizes come from BDefaultValue.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Bridges.Common.Extension;
	using REX.Bridges.Common.Native;
	using Autodesk.REX.Framework;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class BPanel : Panel, IBExtensionControl
	{
		#region Private & Protected Fields

		private BExtension _Extension;

		/// <summary>
		/// Set to true by OnLoad and never cleared in this class.
		/// </summary>
		private bool _Loaded;

		/// <summary>
		/// Nesting depth of open BeginUpdate calls. It is 0 when the panel is not suspended.
		/// </summary>
		private int _UpdateCountCore;

		#endregion

		#region Default Values

		private static readonly Padding BMargin = BDefaultValue.Forms.BPanel.BMargin;
		private static readonly Size BMaximumSize = BDefaultValue.Forms.BPanel.BMaximumSize;
		private static readonly Size BMinimumSize = BDefaultValue.Forms.BPanel.BMinimumSize;
		private static readonly Padding BPadding = BDefaultValue.Forms.BPanel.BPadding;
		private static readonly Size BSize = BDefaultValue.Forms.BPanel.BSize;

		#endregion

		#region Constructors

		public BPanel()
			: base()
		{
		}

		/// <summary>
		/// Giving an extension here skips the lazy lookup. Passing null leaves the lookup active on
		/// the first read.
		/// </summary>
		public BPanel(BExtension extension)
		{
			_Extension = extension;
		}

		#endregion

		#region Public & Protected Methods

		public virtual void BeginUpdate()
		{
			// Before the handle exists, the call does nothing and the counter stays at 0, so the
			// matching EndUpdate returns false.
			if (this.IsHandleCreated)
			{
				if (UpdateCountCore == 0)
				{
					BUser32.BeginUpdate(this);
				}
				UpdateCountCore++;
			}
		}

		public virtual bool EndUpdate(bool refresh)
		{
			// An EndUpdate with no matching BeginUpdate returns false, so the counter never drops
			// below zero.
			if (UpdateCountCore <= 0)
			{
				return false;
			}
			UpdateCountCore--;
			// Only the outermost call resumes drawing. For example, after two BeginUpdate calls
			// the count is 2; the first EndUpdate lowers it to 1, returns true and does not
			// refresh; the second reaches 0, calls BUser32.EndUpdate and refreshes if asked.
			if (UpdateCountCore == 0)
			{
				BUser32.EndUpdate(this);
				if (refresh)
				{
					this.Refresh();
				}
			}
			return true;
		}

		/// <summary>
		/// Close the scope of BeginUpdate Region by bringing up update mode of the control to default status
		/// </summary>
		public virtual bool EndUpdate()
		{
			return EndUpdate(true);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// OnLoad runs after the base creation logic, so Load handlers see a created control.
			OnLoad();
		}
		
		protected virtual void OnLoad()
		{
			_Loaded = true;
			// The null check covers the case where nothing has subscribed to Load.
			if (Load != null)
			{
				Load(this, EventArgs.Empty);
			}
		}

		protected virtual void OnExtensionChanged()
		{
		}

		#endregion

		#region Public & Protected Events

		public event EventHandler Load;

		#endregion

		#region Public & Protected Properties

		protected override Padding DefaultMargin
		{
			get
			{
				return BMargin;
			}
		}

		protected override Size DefaultMaximumSize
		{
			get
			{
				return BMaximumSize;
			}
		}

		protected override Size DefaultMinimumSize
		{
			get
			{
				return BMinimumSize;
			}
		}

		protected override Padding DefaultPadding
		{
			get
			{
				return BPadding;
			}
		}

		protected override Size DefaultSize
		{
			get
			{
				return BSize;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BExtension Extension
		{
			get
			{
				if (_Extension == null)
				{
					// The lookup goes through the setter so that OnExtensionChanged fires. If the
					// lookup returns null, the next read tries again.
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

		/// <summary>
		/// Extended form via which the control is hosted.
		/// </summary>
		[Browsable(false)]
		public virtual IBExtensionObject ExtensionParentObject
		{
			get
			{
				return BExtensionControl.FindExtensionParentObject(this);
			}
		}

		/// <summary>
		/// Get if the control is fully loaded
		/// </summary>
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
				// This throws if no extension can be resolved.
				return Extension.ThisApplication;
			}
		}

		[Browsable(false)]
		public virtual Autodesk.REX.Framework.REXContext ThisContext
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

		/// <summary>
		/// The counter is virtual, so a subclass can replace where the nesting depth is stored.
		/// </summary>
		protected virtual int UpdateCountCore
		{
			get
			{
				return _UpdateCountCore;
			}
			set
			{
				_UpdateCountCore = value;
			}
		}

		#endregion
	}
}
