/*
 * A GroupBox that takes its margin, padding and default, minimum and maximum sizes from shared
 * defaults. It finds its extension lazily through the parent chain and counts nested
 * BeginUpdate/EndUpdate calls so drawing is suspended only once.
 */
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Native;
using REX.Common;
using Autodesk.REX.Framework;
using REX.Common.REXDFM;
using System.Drawing.Design;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BGroupBox : GroupBox, IBExtensionControl
	{
		#region Private Members

		private BExtension _Extension;

		private int _UpdateCountCore;

		#endregion Private Members

		#region Default

		private static readonly Padding BMargin = BDefaultValue.Forms.BGroupBox.BMargin;

		private static readonly System.Drawing.Size BMaximumSize = BDefaultValue.Forms.BGroupBox.BMaximumSize;

		private static readonly System.Drawing.Size BMinimumSize = BDefaultValue.Forms.BGroupBox.BMinimumSize;

		private static readonly Padding BPadding = BDefaultValue.Forms.BGroupBox.BPadding;

		private static readonly System.Drawing.Size BSize = BDefaultValue.Forms.BGroupBox.BSize;

		#endregion Default

		#region IBExtensionObject

		/// <summary>
		/// Counts only after the window handle exists, and only the first nested call suspends
		/// drawing. Before then nothing is counted, so the matching EndUpdate returns false.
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
		/// Returns false when no BeginUpdate is pending. Example: two Begins and one End keep
		/// drawing suspended; the second End resumes it and refreshes when asked.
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

		protected virtual void OnExtensionChanged()
		{
		}

		#region Properties
		protected override Padding DefaultMargin
		{
			get { return BMargin; }
		}

		protected override System.Drawing.Size DefaultMaximumSize
		{
			get { return BMaximumSize; }
		}

		protected override System.Drawing.Size DefaultMinimumSize
		{
			get { return BMinimumSize; }
		}

		protected override Padding DefaultPadding
		{
			get { return BPadding; }
		}

		protected override System.Drawing.Size DefaultSize
		{
			get { return BSize; }
		}

		/// <summary>
		/// While nothing is stored, each read searches again. A found extension is stored through
		/// the setter, which raises OnExtensionChanged.
		/// </summary>
		public virtual BExtension Extension //: IBExtensionControl
		{
			get
			{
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

		/// <summary>
		/// Looked up again on every read.
		/// </summary>
		public virtual IBExtensionObject ExtensionParentObject //: IBExtensionControl
		{
			get
			{
				return BExtensionControl.FindExtensionParentObject(this);
			}
		}

		/// <summary>
		/// Like ThisContext and ThisExtension, this goes through Extension, so a resolvable
		/// extension is needed.
		/// </summary>
		public virtual REXApplication ThisApplication
		{
			get
			{
				return Extension.ThisApplication;
			}
		}

		public virtual REXContext ThisContext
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
			get { return _UpdateCountCore; }
			set { _UpdateCountCore = value; }
		}

		#endregion Properties
	}
}
