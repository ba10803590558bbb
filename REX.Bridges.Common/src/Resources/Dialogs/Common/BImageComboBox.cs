/*
 * A combo box whose items carry a typed tag of type T. Every add, remove and clear method changes
 * the underlying list and then sets the cached snapshot to null. The Items getter rebuilds that
 * snapshot on demand, and both SelectItem overloads search it. The extension is found lazily from
 * the control's surroundings through BExtensionControl and is cached after that. ThisApplication
 * and ThisContext are read through it. The default margin, padding and sizes come from static
 * values read once from BDefaultValue.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Bridges.Common.Extension;
	using REX.Bridges.Common.Native;
	using Autodesk.REX.Framework;
	using REX.Controls.Forms;
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class BImageComboBox<T> : REXImageComboBox, IBExtensionControl
	{
		#region Private & Protected Fields

		private BExtension _Extension;

		/// <summary>
		/// Read-only copy of base.Items. Null means it is out of date and must be rebuilt by the
		/// Items getter.
		/// </summary>
		private ReadOnlyCollection<BImageComboBoxItem<T>> _Items;

		#endregion

		#region Default Values

		private static readonly Padding BMargin = BDefaultValue.Forms.BImageComboBox.BMargin;
		private static readonly Size BMaximumSize = BDefaultValue.Forms.BImageComboBox.BMaximumSize;
		private static readonly Size BMinimumSize = BDefaultValue.Forms.BImageComboBox.BMinimumSize;
		private static readonly Padding BPadding = BDefaultValue.Forms.BImageComboBox.BPadding;
		private static readonly Size BSize = BDefaultValue.Forms.BImageComboBox.BSize;

		#endregion

		#region Constructors

		public BImageComboBox()
			: base()
		{
		}

		#endregion

		#region Public & Protected Methods

		public virtual void AddItem(BImageComboBoxItem<T> item)
		{
			base.Items.Add(item);
			_Items = null;
		}

		public virtual void AddItems(params BImageComboBoxItem<T>[] items)
		{
			// The cast sends the call to the IEnumerable overload. Without it, overload resolution
			// picks this params overload again, because an array is the more specific match, and
			// the method recurses.
			AddItems((IEnumerable<BImageComboBoxItem<T>>)items);
		}

		public virtual void AddItems(IEnumerable<BImageComboBoxItem<T>> items)
		{
			// Each item is added one at a time. The cache is cleared only after the loop, and the
			// count check in Items covers the case where the loop stops partway.
			foreach (BImageComboBoxItem<T> item in items)
			{
				base.Items.Add(item);
			}
			_Items = null;
		}

		public virtual void ClearItems()
		{
			base.Items.Clear();
			_Items = null;
		}

		public virtual void RemoveItem(BImageComboBoxItem<T> item)
		{
			base.Items.Remove(item);
			_Items = null;
		}

		public virtual void RemoveItemAt(int index)
		{
			base.Items.RemoveAt(index);
			_Items = null;
		}

		public virtual void RemoveItems(IEnumerable<BImageComboBoxItem<T>> items)
		{
			foreach (BImageComboBoxItem<T> item in items)
			{
				base.Items.Remove(item);
			}
			_Items = null;
		}

		public virtual void SelectItem(BImageComboBoxItem<T> item)
		{
			// IndexOf returns -1 when the item is not in the list, and that value is passed to
			// SelectedIndex unchanged.
			int index = Items.IndexOf(item);
			this.SelectedIndex = index;
		}

		public virtual void SelectItem(T itemTag)
		{
			// The counter moves in step with the snapshot, which has the same order as base.Items.
			// The first match wins: with tags [A, B, B], SelectItem(B) selects index 1. If no tag
			// matches, the selection is left as it was.
			int index = 0;
			foreach (BImageComboBoxItem<T> item in Items)
			{
				// The default comparer handles null tags and value-type tags without needing a
				// null check here.
				if (EqualityComparer<T>.Default.Equals(item.Tag, itemTag))
				{
					this.SelectedIndex = index;
					break;
				}
				index++;
			}
		}

		/// <summary>
		/// Hook for subclasses. The Extension setter calls it only when the value actually changes.
		/// </summary>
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
		
		[Browsable(false)]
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
				// This needs an extension that can be resolved. If Extension is null, the read
				// throws.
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

		public virtual ReadOnlyCollection<BImageComboBoxItem<T>> Items
		{
			get
			{
				// The count check also catches items added straight through base.Items. For
				// example, a cache of 2 items against 3 in the base list triggers a rebuild. A
				// change that keeps the count the same is picked up only after one of the methods
				// above clears the cache.
				if (_Items == null || _Items.Count != base.Items.Count)
				{
					List<BImageComboBoxItem<T>> BList = new List<BImageComboBoxItem<T>>();
					// The foreach cast throws InvalidCastException if the base list holds an
					// object of any other type.
					foreach (BImageComboBoxItem<T> BItem in base.Items)
					{
						BList.Add(BItem);
					}
					_Items = BList.AsReadOnly();
				}
				return _Items;
			}
		}

		public virtual BImageComboBoxItem<T> SelectedItem
		{
			get
			{
				// -1 means nothing is selected, so the property returns null instead of indexing.
				if (base.SelectedIndex < 0)
				{
					return null;
				}
				return (BImageComboBoxItem<T>)base.Items[base.SelectedIndex];
			}
		}

		#endregion
	}

	/// <summary>
	/// Non-generic form whose tags are plain objects.
	/// </summary>
	public class BImageComboBox : BImageComboBox<object>
	{
		public BImageComboBox() : base() { }
	}
}
