/*
 * Text-box editor that BDataGridView hosts while a cell is being edited, implementing the grid's
 * editing-control contract on top of BEditBox. The grid assigns the grid and the formatted value,
 * and that value is kept as the initialization value. Every later text change is compared with it
 * to decide whether the cell is dirty and whether the grid must be told. Key handling decides
 * which navigation keys stay inside the text, and error text is routed to BExtensionControl
 * together with the grid's editing panel.
 */
using REX.Controls.Common;
using REX.Controls.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridViewEditBoxEditingControl<T> : BEditBox, IBDataGridViewUnitObjectEditingControl
    {
        #region Static members

        /// <summary>
        /// Row being edited, as set by the grid; -1 until then.
        /// </summary>
        private int _EditingControlRowIndex = -1;

		/// <summary>
		/// Removes the border so the box sits flush inside the cell bounds.
		/// </summary>
		public static void Initialize(BEditBox editBox)
		{
			editBox.BorderStyle = BorderStyle.None;
		}
        
        #endregion
        #region Member data

        private BDataGridView _DataGridView;

        /// <summary>
        /// Value the cell supplied when editing began; null when that value was not a string.
        /// </summary>
        private string _InitializationValue;

        protected const string EditingControlDataGridViewPropertyName = "EditingControlDataGridView";

        /// <summary>
        /// The first flag tracks whether the text currently differs from the initialization value
        /// and can be reset by the grid; the second is set on the first difference, and nothing in
        /// this class clears it.
        /// </summary>
        private bool _EditingControlValueChanged;
        private bool _ValueChanged;

        #endregion
        #region Construction

        public BDataGridViewEditBoxEditingControl()
        {
            TabStop = false;
			Initialize(this);
			RememberCorrect = true;
			ValidateOnLostFocus = true;
        }

        #endregion

        #region Protected methods

		/// <summary>
		/// Copies the colour to the parent container so the area around the borderless box matches
		/// the cell; this also runs when ApplyCellStyleToEditingControl sets BackColor.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			if (Parent != null)
			{
				Parent.BackColor = BackColor;
			}

			base.OnBackColorChanged(e);
		}

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Example: editing starts with "5"; typing "6" marks the value changed and notifies
            // the grid; deleting back to "5" clears the flag, but the grid has already been told
            // the cell is dirty.
            bool bValueChanged = Text != InitializationValue;
            _EditingControlValueChanged = bValueChanged;
            if (bValueChanged)
            {
                NotifyDataGridViewOfValueChange();
            }
        }

        /// <summary>
        /// Marks the current cell dirty so the grid treats the edit as a change; requires
        /// DataGridView to be set.
        /// </summary>
        protected virtual void NotifyDataGridViewOfValueChange()
        {
            _ValueChanged = true;

            DataGridView.NotifyCurrentCellDirty(true);
        }

        #endregion

        #region Public methods

		/// <summary>
		/// Does nothing while the control is not attached to a grid.
		/// </summary>
		public override void SetErrorText(string errorText)
		{
			if (DataGridView != null)
			{
				BExtensionControl.SetErrorText(DataGridView, DataGridView.EditingPanel, errorText);
			}
		}
        
        #endregion
        #region Public properties

        public virtual BDataGridView DataGridView
        {
            get
            {
                return _DataGridView;
            }
            set
            {
                _DataGridView = value;
            }
        }

        public virtual string InitializationValue
        {
            get
            {
                return _InitializationValue;
            }
        }

        protected virtual bool ValueChanged
        {
            get
            {
                return _ValueChanged;
            }
        }

		#endregion

		#region Explicit implementations

		void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
			// The alignment is mapped by BDataGridView.GetHorizontalAlignment; setting BackColor
			// also recolours the parent through OnBackColorChanged.
			TextAlign = BDataGridView.GetHorizontalAlignment(dataGridViewCellStyle.Alignment);
			BackColor = dataGridViewCellStyle.BackColor;
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
        }

        /// <summary>
        /// Returning true keeps the key in the text box; otherwise the result is the opposite of
        /// dataGridViewWantsInputKey, so keys the grid claims go to the grid.
        /// </summary>
        bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            Keys nKeyCode = keyData & Keys.KeyCode;

            switch (nKeyCode)
            {
                case Keys.Left:
                    {
                        // Left stays in the box unless nothing is selected and the caret is where
                        // the text begins in reading order: index 0 for left-to-right, the end of
                        // the text for right-to-left.
                        if (RightToLeft == RightToLeft.No && (SelectionLength != 0 || SelectionStart != 0) ||
                            RightToLeft == RightToLeft.Yes && (SelectionLength != 0 || SelectionStart != Text.Length))
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Up:
                    {
                        // Up stays in the box when the text has a line break and the selection
                        // ends at or after the first one. Example: for "ab", a line break, then
                        // "cd", the break is at index 2, so a caret at 4 keeps Up, while a caret
                        // at 1 falls to the default rule.
                        if (Text.IndexOf(Environment.NewLine) >= 0 &&
                            SelectionStart + SelectionLength >= Text.IndexOf(Environment.NewLine))
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Right:
                    {
                        if (RightToLeft == RightToLeft.No && (SelectionLength != 0 || SelectionStart != Text.Length) ||
                            RightToLeft == RightToLeft.Yes && (SelectionLength != 0 || SelectionStart != 0))
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Down:
                    {
                        // Down stays in the box only while a line break follows the end of the
                        // selection.
                        int nSelectionIndex = SelectionStart + SelectionLength;
                        if (Text.IndexOf(Environment.NewLine, nSelectionIndex) != -1)
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Delete:
                    {
                        // Delete stays in the box while there is a selection or a character after
                        // the caret.
                        if (SelectionLength > 0 ||
                            SelectionStart < Text.Length)
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Home:
                    {
                        // Home and End leave the box only when the selection length equals the
                        // text length, which includes empty text with no selection.
                        if (SelectionLength == Text.Length)
                        {
                            break;
                        }
                        return true;
                    }
                case Keys.End:
                    {
                        if (SelectionLength == Text.Length)
                        {
                            break;
                        }
                        return true;
                    }
                case Keys.Prior:
                    {
                        // Page Up and Page Down stay in the box only once the text differs from
                        // the initialization value.
                        if (_EditingControlValueChanged)
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Next:
                    {
                        if (_EditingControlValueChanged)
                        {
                            return true;
                        }
                    }
                    break;
                case Keys.Return:
                    {
                        // Only Shift+Enter, without Control or Alt, in a multiline box that
                        // accepts returns stays in the box; other Enter presses fall to the
                        // default rule.
                        if ((keyData & (Keys.Shift | Keys.Control | Keys.Alt)) == Keys.Shift && Multiline && AcceptsReturn)
                        {
                            return true;
                        }
                    }
                    break;
            }

            return !dataGridViewWantsInputKey;
        }

        object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            // Returns CorrectText, not Text, as the value handed to the grid.
            return CorrectText;
        }

        void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
        {
			// Clears any earlier error and validates the loaded text before the caret is placed.
			SetErrorText(null);
			ValidateControl(Text);

			if (selectAll)
            {
                SelectAll();
            }
            else
            {
                if (Text != null)
                {
                    // Without select-all, the caret goes to the end of the text.
                    SelectionStart = Text.Length;
                }
            }
        }

        DataGridView IDataGridViewEditingControl.EditingControlDataGridView
        {
            get
            {
                return DataGridView;
            }
            set
            {
                BDataGridView dgv2 = value as BDataGridView;
                // Null detaches; any grid that is not a BDataGridView throws InvalidCastException.
                if (value != null && dgv2 == null)
                {
                    BException.ThrowInvalidCastException(EditingControlDataGridViewPropertyName, value.GetType(),
                        typeof (BDataGridView));
                }
                DataGridView = dgv2;
            }
        }

        object IDataGridViewEditingControl.EditingControlFormattedValue
        {
            get
            {
                return CorrectText;
            }
            set
            {
				string sValue = value as string;
                // The initialization value is stored before Text is set, so the TextChanged raised
                // by loading compares equal and does not mark the cell dirty.
                _InitializationValue = sValue;
                if (!string.IsNullOrEmpty(sValue))
                {
                    Text = sValue;
                }
                else
                {
                    // Empty and non-string values clear the box through Reset instead of assigning
                    // Text.
                    Reset();
                }
				ValidateControl2(false);
            }
        }

        int IDataGridViewEditingControl.EditingControlRowIndex
        {
            get
            {
                return _EditingControlRowIndex;
            }
            set
            {
                _EditingControlRowIndex = value;
            }
        }

        bool IDataGridViewEditingControl.EditingControlValueChanged
        {
            get
            {
                // True when the flag is set, or when the text and the initialization value are
                // both non-empty and differ, so a grid that clears the flag still sees a real
                // edit; e.g. initial "10" and text "12" gives true. A change from or to empty text
                // relies on the flag alone.
                return _EditingControlValueChanged ||
                    Text != InitializationValue && !string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(InitializationValue);
            }
            set
            {
                _EditingControlValueChanged = value;
            }
        }

        Cursor IDataGridViewEditingControl.EditingPanelCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        bool IDataGridViewEditingControl.RepositionEditingControlOnValueChange
        {
            get
            {
                // The grid does not reposition the box when its value changes.
                return false;
            }
        }
        #endregion
    }
}
