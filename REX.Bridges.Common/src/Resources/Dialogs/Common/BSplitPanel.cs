/*
 * A split container that is always docked to fill its parent and always reports a transparent back
 * colour. Assigning either property through this class throws. It shares the panel's nested
 * BeginUpdate and EndUpdate counting, so only the outermost pair calls BUser32. It also shares the
 * lazily found, cached extension. The default margin, padding and sizes come from BDefaultValue.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Bridges.Common.Extension;
	using REX.Bridges.Common.Native;
	using Autodesk.REX.Framework;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class BSplitPanel : SplitContainer, IBExtensionControl
	{
		#region Private & Protected Fields

		private BExtension _Extension;

		private int _UpdateCountCore;

		#endregion

		#region Default Values

		private static readonly Padding BMargin = BDefaultValue.Forms.BSplitPanel.BMargin;
		private static readonly Size BMaximumSize = BDefaultValue.Forms.BSplitPanel.BMaximumSize;
		private static readonly Size BMinimumSize = BDefaultValue.Forms.BSplitPanel.BMinimumSize;
		private static readonly Padding BPadding = BDefaultValue.Forms.BSplitPanel.BPadding;
		private static readonly Size BSize = BDefaultValue.Forms.BSplitPanel.BSize;

		#endregion

		#region Constructors

		public BSplitPanel()
			: base()
		{
			// This writes through base.Dock because the Dock property hidden below throws on
			// assignment.
			base.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Chaining to this() makes sure the Fill docking is applied before the extension is
		/// stored.
		/// </summary>
		public BSplitPanel(BExtension extension)
			: this()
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
			// Only the call that brings the count back to 0 calls BUser32.EndUpdate and, if
			// refresh is true, repaints. Inner calls only lower the count.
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

		protected virtual void OnExtensionChanged()
		{
		}

		#endregion

		#region Public & Protected Properties

		[Browsable(false)]
		public override Color BackColor
		{
			get
			{
				return Color.Transparent;
			}
			set
			{
				// Every assignment throws NotSupportedException through BException. The getter
				// returns Transparent no matter what was set before.
				BException.ThrowNotSupportedExceptionPropertyIsNotAssignable("BackColor", this.GetType());
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DockStyle Dock
		{
			get
			{
				return DockStyle.Fill;
			}
			set
			{
				BException.ThrowNotSupportedExceptionPropertyIsNotAssignable("Dock", this.GetType());
			}
		}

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
