/*
 * A ListView that carries its own GridViewColumnCollection and two dependency properties,
 * HasHeader (default true) and ColumnHeaderContainerStyle (default null), so its items can be
 * shown as column-laid ListViewItems.
 */
using System.Windows;
using System.Windows.Controls;

namespace ColumnsView
{
	public class ColumnsListView : ListView
	{
		public static readonly DependencyProperty HasHeaderProperty =
			DependencyProperty.Register("HasHeader", typeof(bool), typeof(ColumnsListView), new UIPropertyMetadata(true));

		public static readonly DependencyProperty ColumnHeaderContainerStyleProperty =
			DependencyProperty.Register("ColumnHeaderContainerStyle", typeof(Style), typeof(ColumnsListView), new UIPropertyMetadata(null));

		private GridViewColumnCollection _columns;

		protected override DependencyObject GetContainerForItemOverride()
		{
			return new ListViewItem();
		}

		/// <summary>
		/// Items that are already ListViewItems are used directly as their own containers, and
		/// every other item is wrapped in a new ListViewItem.
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is ListViewItem;
		}

		public GridViewColumnCollection Columns
		{
			get
			{
				// The collection is created on the first read, and every later read returns that
				// same instance, so columns added from markup or code all land in one collection.
				if (_columns == null)
				{
					_columns = new GridViewColumnCollection();
				}
				return _columns;
			}
		}

		public bool HasHeader
		{
			get { return (bool)this.GetValue(HasHeaderProperty); }
			set { this.SetValue(HasHeaderProperty, value); }
		}

		public Style ColumnHeaderContainerStyle
		{
			get { return (Style)this.GetValue(ColumnHeaderContainerStyleProperty); }
			set { this.SetValue(ColumnHeaderContainerStyleProperty, value); }
		}
	}
}
