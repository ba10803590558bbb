using System;
using REX.Controls.Common;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    /// <summary>
    /// The rest of the item's members: a fixed value has no error and no validation; the list and
    /// selection it is preset with are kept.
    /// </summary>
    public partial struct BComboBoxItem
    {
        object _DataSource;

        int _SelectedIndex;

        event EventHandler IBEditBoxItem.ErrorTextChanged
        {
            add { }
            remove { }
        }

        string IBEditBoxItem.ErrorText
        {
            get { return null; }
        }

        object IBEditBoxItem.Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        UserValidation IBEditBoxItem.UserValidation
        {
            get { return null; }
        }

        public object DataSource
        {
            get { return _DataSource; }
        }

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            set { _SelectedIndex = value; }
        }

        public void Preset(object dataSource, int selectedIndex)
        {
            _DataSource = dataSource;
            _SelectedIndex = selectedIndex;
        }
    }
}
