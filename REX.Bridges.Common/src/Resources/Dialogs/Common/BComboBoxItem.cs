/*
 * Wraps one arbitrary value as an item that a combo box grid cell can store in place of a plain
 * value.
 */
using REX.Controls.Common;
using REX.Common;
using REX.Common.REXDFM;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public partial struct BComboBoxItem : IBComboBoxItem
    {
        object _Value;

        public BComboBoxItem(object value)
        {
            _Value = value;
        }

        public object Value
        {
            get
            {
                return _Value;
            }
        }

        #region IBComboBoxItem Members

        #region IBEditBoxItem Members

        /// <summary>
        /// The item has nothing to recompute, so a refresh leaves it as it is.
        /// </summary>
        void IBEditBoxItem.Refresh()
        {
        }

        #endregion

        #endregion
    }
}
