/*
 * Combo box that a DataGridView hosts as a cell's editor. The grid loads a cell value through the
 * EditingControlFormattedValue setter, which stores that value as InitializationValue before it
 * sets the text. Later text edits and item picks are compared against that value, and
 * NotifyDataGridViewOfValueChange marks the grid's current cell dirty. The grid reads the result
 * back as CorrectText. The EditingControlDataGridView setter must run before any change
 * notification, because NotifyDataGridViewOfValueChange calls into DataGridView. Alt plus Left,
 * Right, Home or End moves the caret inside the text, and EditingControlWantsInputKey keeps those
 * keys from the grid only when Alt is held.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    using REX.Bridges.Common.Extension;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Because of the interface, the grid can create this control, position it and ask it for key
    /// and value decisions.
    /// </summary>
    public class BDataGridViewComboBoxEditingControl<T> : BComboBox, IBDataGridViewUnitObjectEditingControl
    {
        #region Fields

        private BDataGridView _DataGridView;

        private string _InitializationValue;

        private bool _ValueChanged;

        protected const string EditingControlDataGridViewPropertyName = "EditingControlDataGridView";

        private bool _EditingControlValueChanged;
        #endregion Fields

        #region Methods

        public static void Initialize(BComboBox editBox)
        {
        }

        #endregion Methods

        private int si = -1;

        public BDataGridViewComboBoxEditingControl()
            : base()
        {
            this.TabStop = false;
            Initialize(this);
            // With variable owner drawing, each item's size comes from the MeasureItem handler
            // wired below.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DropDownStyle = ComboBoxStyle.DropDown;
            this.DrawItem += BDataGridViewComboBoxEditingControl_DrawItem;
            this.MeasureItem += BDataGridViewComboBoxEditingControl_MeasureItem;
            this.RememberCorrect = true;
            this.ValidateOnLostFocus = true;
        }

        void BDataGridViewComboBoxEditingControl_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every item is measured at a fixed 13 pixels high and 200 wide, whatever its text or
            // font.
            e.ItemHeight = 13;
            e.ItemWidth = 200;
        }

        void BDataGridViewComboBoxEditingControl_DrawItem(object sender, DrawItemEventArgs e)
        {
        }

        /// <summary>
        /// Copies the back color to the parent, so the area around the combo takes on the cell
        /// style applied in ApplyCellStyleToEditingControl.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Parent.BackColor = this.BackColor;
            }

            base.OnBackColorChanged(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // An index of -1 means no item is picked, so clearing the selection does not mark the
            // cell dirty.
            if (this.SelectedIndex > -1)
            {
                this.NotifyDataGridViewOfValueChange();
            }
            si = this.SelectedIndex;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Example: loaded with "Steel", typing "Steel2" sets the flag and dirties the cell.
            // Typing back to "Steel" clears the flag, but the cell stays dirty and _ValueChanged
            // stays true.
            bool valueChanged = base.Text != this.InitializationValue;

            this._EditingControlValueChanged = valueChanged;

            if (valueChanged)
            {
                this.NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Sets a sticky flag that nothing in this class resets, then tells the grid the current
        /// cell is dirty so it will commit on leave.
        /// </summary>
        protected virtual void NotifyDataGridViewOfValueChange()
        {
            this._ValueChanged = true;
            this.DataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// Shows the error on the grid's editing panel instead of on the combo box. The call is
        /// skipped while no grid is attached.
        /// </summary>
        public override void SetErrorText(string errorText)
        {
            if (DataGridView != null)
            {
                BExtensionControl.SetErrorText(this.DataGridView, DataGridView.EditingPanel, errorText);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt+Left moves the caret one place left. With Shift it also grows the selection by
            // one, so a caret at 3 becomes a one-character selection at 2.
            if (!e.Handled && e.KeyCode == (Keys.Left) && e.Alt)
            {
                if (base.SelectionStart > 0) base.SelectionStart--;
                if (e.Shift == false) base.SelectionLength = 0;
                else base.SelectionLength++;
                e.Handled = (true);
            }
            if (!e.Handled && e.KeyCode == (Keys.Right) && e.Alt)
            {
                if (e.Shift == false)
                {
                    if (base.SelectionStart < base.Text.Length) base.SelectionStart++;
                    base.SelectionLength = 0;
                }
                else base.SelectionLength++;

                e.Handled = (true);
            }
            // With Shift, Alt+Home selects from the start up to the old caret: a caret at 4 gives
            // start 0, length 4.
            if (!e.Handled && e.KeyCode == (Keys.Home) && e.Alt)
            {
                int sel = base.SelectionStart;
                base.SelectionStart = 0;
                if (e.Shift == false) base.SelectionLength = 0;
                else if (sel > 0) base.SelectionLength = sel;
                e.Handled = (true);
            }
            // With Shift, Alt+End selects from the caret to the end: text of length 10 with a
            // caret at 4 gives length 6.
            if (!e.Handled && e.KeyCode == (Keys.End) && e.Alt)
            {
                int sel = base.SelectionStart;
                if (e.Shift == false)
                {
                    base.SelectionStart = base.Text.Length;
                    base.SelectionLength = 0;
                }
                else if (sel < base.Text.Length) base.SelectionLength = base.Text.Length - sel;
                e.Handled = (true);
            }
            // Keys handled above never reach the base handler, so it cannot run its own caret or
            // list behavior for them.
            if (!e.Handled)
                base.OnKeyDown(e);
        }

        #region DataGridViewComboBoxEditingControl

        public virtual BDataGridView DataGridView
        {
            get { return this._DataGridView; }
            set { this._DataGridView = value; }
        }

        public virtual string InitializationValue
        {
            get { return this._InitializationValue; }
        }

        protected virtual bool ValueChanged
        {
            get { return this._ValueChanged; }
        }

        void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
        }

        bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Plain arrows, Home and End go back to the grid for cell navigation. Alt versions
            // stay here to match OnKeyDown.
            if (
                (keyData & Keys.KeyCode) == Keys.Up
                || (keyData & Keys.KeyCode) == Keys.Down
                || (keyData & Keys.KeyCode) == Keys.End
                || (keyData & Keys.KeyCode) == Keys.Home
                || (keyData & Keys.KeyCode) == Keys.Left
                || (keyData & Keys.KeyCode) == Keys.Right)
            {
                if ((keyData & Keys.Alt) != Keys.Alt)
                {
                    return false;
                }
                return true;
            }
            // Return always stays with the control. Escape stays only while the list is dropped
            // down, so it closes the list instead of cancelling the edit. Any other key, such as
            // Tab, goes to whichever side the grid does not claim.
            if ((keyData & Keys.KeyCode) != Keys.Down && (keyData & Keys.KeyCode) != Keys.Up)
            {
                if (!this.DroppedDown || (keyData & Keys.KeyCode) != Keys.Escape)
                {
                    if ((keyData & Keys.KeyCode) != Keys.Return)
                    {
                        return !dataGridViewWantsInputKey;
                    }
                }
            }
            return true;
        }

        object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // The committed value is CorrectText, not the raw Text.
            return this.CorrectText;
        }

        void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
        {
            // Clears any earlier error, then validates the loaded text before placing the caret,
            // either selecting everything or going to the end.
            SetErrorText(null);
            ValidateControl(Text);
            if (selectAll) SelectAll();
            else if (Text != null)
                SelectionStart = Text.Length;
        }

        DataGridView IDataGridViewEditingControl.EditingControlDataGridView
        {
            get { return this.DataGridView; }
            set
            {
                // Accepts null to detach. Any grid that is not a BDataGridView is passed to
                // BException.ThrowInvalidCastException with the property name, the actual type and
                // the expected type.
                BDataGridView dataGridView = value as BDataGridView;
                if (value != null && dataGridView == null)
                {
                    BException.ThrowInvalidCastException(
                        EditingControlDataGridViewPropertyName,
                        value.GetType(),
                        typeof(BDataGridView));
                }
                this.DataGridView = dataGridView;
            }
        }

        object IDataGridViewEditingControl.EditingControlFormattedValue
        {
            get { return this.CorrectText; }
            set
            {
                string stringValue = value as string;

                // Stored before the text is assigned, so the TextChanged this causes compares
                // equal and does not mark the cell dirty.
                this._InitializationValue = stringValue;

                if (!String.IsNullOrEmpty(stringValue))
                {
                    base.Text = stringValue;
                }
                else
                {
                    base.Reset();
                }

                base.RefreshValidationStatus();
            }
        }

        /// <summary>
        /// -1 until the grid assigns the row being edited.
        /// </summary>
        private int _EditingControlRowIndex = -1;

        int IDataGridViewEditingControl.EditingControlRowIndex
        {
            get { return this._EditingControlRowIndex; }
            set { this._EditingControlRowIndex = value; }
        }

        bool IDataGridViewEditingControl.EditingControlValueChanged
        {
            get
            {
                // && binds tighter than ||, so this is the flag OR (text non-empty AND text
                // differs AND initial value non-empty). Example: initial "A", text "B", flag false
                // gives true. Initial "" with text "abc" relies on the flag alone.
                return
                    this._EditingControlValueChanged
                    || !String.IsNullOrEmpty(base.Text) && base.Text != this.InitializationValue
                    && !String.IsNullOrEmpty(this.InitializationValue);
            }

            set
            {
                this._EditingControlValueChanged = value;
            }
        }

        Cursor IDataGridViewEditingControl.EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        bool IDataGridViewEditingControl.RepositionEditingControlOnValueChange
        {
            // False means the grid does not reposition the editor when its value changes.
            get { return false; }
        }
        #endregion DataGridViewComboBoxEditingControl
    }
}
