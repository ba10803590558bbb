using REX.Controls.Common;
using System;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    /// <summary>
    /// The item behind one edit-box control.
    /// </summary>
    public interface IBEditBoxItem
    {
        /// <summary>
        /// Occurs when ErrorText has changed.
        /// </summary>
        event EventHandler ErrorTextChanged;

        /// <summary>
        /// The current error text; a change raises ErrorTextChanged.
        /// </summary>
        string ErrorText { get; }

        /// <summary>
        /// Refreshes the ui control this item belongs to.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Gets or sets the value this item holds.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Gets the UserValidation this item belongs to.
        /// </summary>
        UserValidation UserValidation { get; }
    }
}
