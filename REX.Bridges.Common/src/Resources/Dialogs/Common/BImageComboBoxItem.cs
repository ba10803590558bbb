/*
 * An image combo box item whose tag is typed as T. The tag is stored in the base item's untyped
 * Tag and cast back to T when it is read.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	using REX.Controls.Forms;
	using System.Drawing;

	public class BImageComboBoxItem<T> : REXImageComboBoxItem
	{
		#region Constructors

		public BImageComboBoxItem(Image image, T tag, string toolTipText)
			: base(image, toolTipText)
		{
			this.Tag = tag;
		}

		#endregion

		#region Public & Protected Properties

		public virtual T Tag
		{
			get
			{
				return (T)base.Tag;
			}
			set
			{
				base.Tag = value;
			}
		}

		#endregion
	}
}
