/*
 * A tab control with the same nested BeginUpdate and EndUpdate counting as the panels, so only the
 * outermost pair calls BUser32. Its extension is found lazily and cached, and the ThisApplication
 * and ThisContext accessors read through it. The default margin, padding and sizes come from
 * BDefaultValue. There is no constructor of its own, so the extension can be set only through the
 * property or found by the lookup.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Bridges.Common.Extension;
	using REX.Bridges.Common.Native;
	using Autodesk.REX.Framework;
	using System.Drawing;
	using System.Windows.Forms;

	public class BTabControl : TabControl, IBExtensionControl
	{
		#region Private & Protected Fields

		private BExtension _Extension;

		private int _UpdateCountCore;

		#endregion

		#region Default Values

		private static readonly Padding BMargin = BDefaultValue.Forms.BTabControl.BMargin;
		private static readonly Size BMaximumSize = BDefaultValue.Forms.BTabControl.BMaximumSize;
		private static readonly Size BMinimumSize = BDefaultValue.Forms.BTabControl.BMinimumSize;
		private static readonly Padding BPadding = BDefaultValue.Forms.BTabControl.BPadding;
		private static readonly Size BSize = BDefaultValue.Forms.BTabControl.BSize;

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
			// For example, after two BeginUpdate calls, only the second EndUpdate reaches 0,
			// resumes drawing and refreshes if asked.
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
		
		/// <summary>
		/// Unlike the other controls, this property has no Browsable or designer-serialization
		/// attributes.
		/// </summary>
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

		public virtual IBExtensionObject ExtensionParentObject
		{
			get
			{
				return BExtensionControl.FindExtensionParentObject(this);
			}
		}

		public virtual REXApplication ThisApplication
		{
			get
			{
				// This throws if no extension can be resolved.
				return Extension.ThisApplication;
			}
		}

		public virtual Autodesk.REX.Framework.REXContext ThisContext
		{
			get
			{
				return Extension.ThisContext;
			}
		}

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
