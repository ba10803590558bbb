/*
 * Implements a grid cell that shows and edits a value through a unit-aware combo box. Doubles are
 * stored in internal units, converted to display units on read (GetValue) and converted back on
 * write (SetValue). Formatting and parsing go through the owning column's shared ParsingControl,
 * which Initialize(BComboBox) reconfigures with this cell's settings before each use. Painting
 * renders the column's shared PaintingControl into a bitmap and copies it into the cell. An edit
 * starts in InitializeEditingControl, which captures the grid's combo box as EditingControlCore,
 * and ends in DetachEditingControl, which writes the validated value back and empties the control;
 * a stored IBComboBoxItem is unwrapped on read and rewrapped on write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using REX.Controls;
using REX.Controls.Common;
using REX.Common;
using REX.Common.REXDFM;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridViewComboBoxCell : BDataGridViewCell
    {
        /// <summary>
        /// -1 means no item is selected; GetValue overwrites it from a stored IBComboBoxItem.
        /// </summary>
        int _SelectedIndex = -1;
        BUnitType _UnitType = BUnitType.Length;
        ComboBoxStyle _ComboBoxStyle = ComboBoxStyle.DropDown;
        #region Constructors

        public BDataGridViewComboBoxCell()
        {
        }

        #endregion


        /// <summary>
        /// Shrinks the bounds by 3 pixels on each side. When the cell is more than 4 pixels taller
        /// than the control, it also moves the control down according to the cell's vertical
        /// alignment, and top alignments stay at the 2-pixel offset. Example: a 30-pixel cell with
        /// a 20-pixel control and middle alignment gets Y+2 and Height 27, then a further Y+3 from
        /// (27-20)/2.
        /// </summary>
        protected static Rectangle GetAdjustedBounds(Control control, Rectangle bounds, DataGridViewCellStyle cellStyle)
        {
            if (bounds.Height - 4 > control.Height)
            {
                // Center vertically in the cell, since the editing control is smaller than the cell.
                bounds.Y += 2;
                bounds.Height -= 3;
                switch (cellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.BottomLeft:
                    case DataGridViewContentAlignment.BottomCenter:
                    case DataGridViewContentAlignment.BottomRight:
                        bounds.Y += bounds.Height - control.Height;
                        break;

                    case DataGridViewContentAlignment.MiddleLeft:
                    case DataGridViewContentAlignment.MiddleCenter:
                    case DataGridViewContentAlignment.MiddleRight:
                        bounds.Y += (bounds.Height - control.Height) / 2;
                        break;
                }
            }

            bounds.X += 3;
            bounds.Width -= 6;

            return bounds;
        }

        /// <summary>
        /// Applies the cell's font, direction and colors to a combo box and returns the chosen back
        /// color, so the caller can fill the cell background with the same color. The selection
        /// colors are used only when cellState has the Selected flag.
        /// </summary>
        protected static Color Initialize(BComboBox comboBox, DataGridViewCellStyle cellStyle, DataGridViewElementStates cellState, RightToLeft rightToLeft)
        {
            bool cellSelected = (cellState & DataGridViewElementStates.Selected) != 0;

            comboBox.Font = cellStyle.Font;
            comboBox.RightToLeft = rightToLeft;

            Color bakColor = cellStyle.BackColor;
            Color foreColor = cellStyle.ForeColor;

            if (cellSelected)
            {
                bakColor = cellStyle.SelectionBackColor;
                foreColor = cellStyle.SelectionForeColor;
            }
            comboBox.BackColor = bakColor;
            comboBox.ForeColor = foreColor;

            return bakColor;
        }

        #region Cloning

        /// <summary>
        /// Copies the configuration and the stored value into a fresh cell. EditingControlCore and
        /// ComboBoxItemCore are not copied, and the edit type is recomputed lazily from the copied
        /// unit type.
        /// </summary>
        public override object Clone()
        {
            BDataGridViewComboBoxCell cell = new BDataGridViewComboBoxCell();
            cell._UnitType = _UnitType;
            cell.ContextMenuStrip = ContextMenuStrip;
            cell.ErrorText = ErrorText;
            // Extension is copied only when this cell has an extension parent.
            if (((IBExtensionChildObject)this).ExtensionParentObject != null)
            {
                cell.Extension = Extension;
            }
            cell.Tag = Tag;
            cell.Value = Value;
            cell.UnitsDefinition = UnitsDefinition;
            cell._ComboBoxStyle = ComboBoxStyle;

            cell._DataSource = DataSource;
            cell._SelectedIndex = SelectedIndex;
            cell._UserValidation = UserValidation;
            return cell;
        }

        #endregion

        /// <summary>
        /// Ends an edit. If the user changed the control, its validated value becomes the cell
        /// value; the shared control is then emptied so nothing carries over to the next cell
        /// edited.
        /// </summary>
        public override void DetachEditingControl()
        {
            if (EditingControlCore != null)
            {
                BComboBox bComboBox = EditingControlCore;

                IDataGridViewEditingControl dataGridViewControl = bComboBox as IDataGridViewEditingControl;
                // Cleared before SetValue, so SetValue skips its unchanged-value comparison
                // against the control and always writes.
                EditingControlCore = null;

                if (dataGridViewControl.EditingControlValueChanged)
                {
                    // Copy the validated value from edit control to cell value
                    bComboBox.ValidateControl2(true);
                    // Double-typed cells take the parsed numeric value, and text cells take the
                    // corrected text.
                    object value = BEx.IsDoubleType(ValueType) ? (object)bComboBox.CorrectValue2 : bComboBox.CorrectText;
                    SetValue(RowIndex, value);
                }

                // Resets validation, error text, items and corrected values, because the grid
                // reuses this control for other cells.
                bComboBox.SetUserValidation(null);
                bComboBox.SetErrorText(null);
                bComboBox.DataSource = null;
                bComboBox.ClearCorrectValues();

                dataGridViewControl.EditingControlFormattedValue = null;
            }
            base.DetachEditingControl();
        }

        /// <summary>
        /// For data rows, formats through the column's ParsingControl after configuring it with
        /// this cell's unit, units definition and items. Returns null when the value is null or the
        /// column is not a combo box column. The header row (-1) uses the base formatting.
        /// </summary>
        protected override object GetFormattedValue(
            Object value,
            int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            object formattedValue = null;
            if (rowIndex > -1)
            {
                // Only a BDataGridViewComboBoxColumn provides the ParsingControl used below.
                BDataGridViewComboBoxColumn column = OwningColumn as BDataGridViewComboBoxColumn;
                if (column != null && value != null)
                {
                    Initialize(column.ParsingControl);
                    if (BEx.IsDoubleType(ValueType))
                    {
                        double dValue = BEx.AsDouble(value);
                        formattedValue = column.ParsingControl.ValueFormat(dValue);
                    }
                    else
                    {
                        string sValue = BEx.AsString(value);
                        formattedValue = column.ParsingControl.ValueFormat(sValue);
                    }
                }
            }
            else
            {
                formattedValue = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
            return formattedValue;
        }

        /// <summary>
        /// Reading has side effects. A stored IBComboBoxItem refreshes itself, copies its data
        /// source, selected index and validation into this cell, and becomes ComboBoxItemCore; a
        /// plain value clears ComboBoxItemCore. Doubles are then converted to display units.
        /// </summary>
        protected override object GetValue(int rowIndex)
        {
            object value = rowIndex > -1 ? base.GetValue(rowIndex) : null;

            IBComboBoxItem val = value as IBComboBoxItem;
            if (val != null)
            {
                val.Refresh();
                int selectedIndex = val.SelectedIndex;
                object dataSource = val.DataSource;
                value = val.Value;

                IList list = dataSource as IList;
                if (list == null)
                {
                    // Data sources such as a DataTable expose their rows through IListSource
                    // rather than IList.
                    IListSource source = dataSource as IListSource;
                    if (source != null)
                    {
                        list = source.GetList();
                    }
                }
                // The item's selection wins over its Value when it points inside the list. With
                // items A, B, C, SelectedIndex 1 and Value X, the cell reads B.
                if (list != null && list.Count > 0 && selectedIndex > -1 && selectedIndex < list.Count)
                {
                    value = list[selectedIndex];
                }

                DataSource = dataSource;
                SelectedIndex = selectedIndex;
                UserValidation = val.UserValidation;
            }
            ComboBoxItemCore = val;

            if (rowIndex > -1 && BEx.IsDouble(value))
            {
                double dValue = BEx.AsDouble(value);
                value = Extension.UnitsBridge.AsDisplay(dValue, UnitType);
            }

            return value;
        }

        /// <summary>
        /// Returns the stored value as it is, without unwrapping items or converting units.
        /// </summary>
        protected virtual object GetValueBase(int rowIndex)
        {
            return base.GetValue(rowIndex);
        }

        /// <summary>
        /// Pushes this cell's settings into a combo box that may be shared with other cells. The
        /// units definition is assigned only when it differs, and items are bound as a copied list
        /// followed by SelectedIndex. A null, non-list or empty data source leaves the control's
        /// items untouched.
        /// </summary>
        protected virtual void Initialize(BComboBox comboBox)
        {
            comboBox.UnitType = UnitType;
            if (comboBox.UnitsDefinition == null || !comboBox.UnitsDefinition.Equals(UnitsDefinition))
            {
                comboBox.UnitsDefinition = UnitsDefinition;
            }
            comboBox.UpdateDFM(false);

            comboBox.DropDownStyle = ComboBoxStyle;

            IList dataSource = DataSource as IList;
            if (dataSource != null && dataSource.Count > 0)
            {
                comboBox.DataSource = new List<object>(BEx.AsEnumerable<object>(dataSource));
                comboBox.SelectedIndex = SelectedIndex;
            }
        }

        /// <summary>
        /// For data rows, adopts the grid's editing control as EditingControlCore if none is held
        /// yet and styles it with the unselected colors. It then applies the settings and user
        /// validation, resets the control and loads the initial formatted text; a non-string
        /// initial value loads as null.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (rowIndex > -1)
            {
                BComboBox comboBox = DataGridView.EditingControl as BComboBox;
                if (EditingControlCore == null)
                {
                    EditingControlCore = comboBox;
                }
                if (comboBox != null)
                {
                    Initialize(comboBox, dataGridViewCellStyle, DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible, DataGridView.RightToLeft);
                    Initialize(comboBox);

                    if (Extension != null)
                    {
                        Extension.DFM.SetUserValidFunction(comboBox, UserValidation);
                    }

                    comboBox.Reset();
                    string formattedString = initialFormattedValue as string;
                    ((IBDataGridViewUnitObjectEditingControl)comboBox).EditingControlFormattedValue = formattedString;

                    // Matches the panel behind the control to the control's back color.
                    DataGridView.EditingPanel.BackColor = comboBox.BackColor;
                }
            }
        }

        /// <summary>
        /// Draws the cell by rendering the column's shared PaintingControl to a bitmap. The
        /// column's Painting flag makes a nested paint call do nothing while a paint is in
        /// progress. When this cell is current and being edited, only the background and border are
        /// painted, because the live editing control sits on top.
        /// </summary>
        protected override void OnPaint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            BDataGridViewComboBoxColumn column = OwningColumn as BDataGridViewComboBoxColumn;
            if (column != null && !column.Painting)
            {
                column.Painting = true;

                Point curr = DataGridView.CurrentCellAddress;
                bool drawControl = (curr.Y == rowIndex && curr.X == ColumnIndex && EditingControlCore != null);

                BComboBox comboBox = column.PaintingControl;
                comboBox.Parent = OwningColumn.DataGridView;
                // Parented to the grid but placed above its top edge, so it can render without
                // being seen.
                comboBox.Location = new Point(0, -comboBox.Height - 100);
                Color bakColor = Initialize(comboBox, cellStyle, cellState, column.DataGridView.RightToLeft);
                Initialize(comboBox);

                Rectangle adjustBounds = cellBounds;
                // BorderWidths returns the left, top, right and bottom border thicknesses in X, Y,
                // Width and Height. Example: borders 0, 0, 1, 1 on a 100x22 cell give a 99x21 area
                // at the same origin.
                Rectangle adjustBorders = base.BorderWidths(advancedBorderStyle);

                adjustBounds.Offset(adjustBorders.Left, adjustBorders.Top);
                adjustBounds.Width -= (adjustBorders.Width - adjustBorders.Left);
                adjustBounds.Height -= (adjustBorders.Height - adjustBorders.Top);

                using (Brush backBrush = new SolidBrush(bakColor))
                {
                    graphics.FillRectangle(backBrush, adjustBounds);
                }

                if (!drawControl)
                {
                    if (cellStyle.Padding != Padding.Empty)
                    {
                        // In right-to-left layout the right padding is the leading edge.
                        if (DataGridView.RightToLeft == RightToLeft.Yes)
                        {
                            adjustBounds.Offset(cellStyle.Padding.Right, cellStyle.Padding.Top);
                        }
                        else
                        {
                            adjustBounds.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
                        }

                        adjustBounds.Width -= cellStyle.Padding.Horizontal;
                        adjustBounds.Height -= cellStyle.Padding.Vertical;
                    }

                    string _strValue = formattedValue as string;
                    // Reset clears text left over from the previous cell painted; empty text is
                    // not assigned.
                    comboBox.Reset();
                    if (!String.IsNullOrEmpty(_strValue))
                    {
                        comboBox.Text = _strValue;
                    }
                    comboBox.BackColor = bakColor;
                    adjustBounds = new Rectangle(adjustBounds.Left, adjustBounds.Top, adjustBounds.Width, adjustBounds.Height);

                    comboBox.Width = adjustBounds.Width;
                    comboBox.ItemHeight = GetItemHeightCore(adjustBounds.Height);

                    Rectangle offsetBounds = new Rectangle(0, 0, adjustBounds.Width, adjustBounds.Height);
                    // A Bitmap needs a positive size, so a collapsed cell skips the control image.
                    if (offsetBounds.Height > 0 && offsetBounds.Width > 0)
                    {
                        using (Bitmap containerImage = new Bitmap(offsetBounds.Width, offsetBounds.Height))
                        {
                            comboBox.DrawToBitmap(containerImage, offsetBounds);
                            graphics.DrawImage(containerImage, adjustBounds, offsetBounds, GraphicsUnit.Pixel);
                        }
                    }
                }

                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                column.Painting = false;
            }
        }

        /// <summary>
        /// Sizes the combo box width and item height from the rectangle returned by
        /// PositionEditingPanel, adopting the grid's editing control as EditingControlCore if none
        /// is held yet.
        /// </summary>
        public override void PositionEditingControl(
            bool setLocation,
            bool setSize,
            Rectangle cellBounds,
            Rectangle cellClip,
            DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded,
            bool singleHorizontalBorderAdded,
            bool isFirstDisplayedColumn,
            bool isFirstDisplayedRow)
        {
            Rectangle rect = PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);

            BComboBox comboBox = DataGridView.EditingControl as BComboBox;
            if (EditingControlCore == null)
            {
                EditingControlCore = comboBox;
            }

            if (comboBox != null)
            {
                comboBox.ItemHeight = GetItemHeightCore(rect.Height);
                comboBox.Width = rect.Width;
            }
        }

        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            // PositionEditingControl relies on the rectangle returned here.
            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// For combo box columns, a null formatted value parses to null. Double-typed cells parse
        /// the text to a number, and text cells run it through ValueFormat so the stored text is
        /// the formatted form. Other columns use the base parsing.
        /// </summary>
        public override Object ParseFormattedValue(
            Object formattedValue,
            DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter,
            TypeConverter valueTypeConverter)
        {
            BDataGridViewComboBoxColumn column = OwningColumn as BDataGridViewComboBoxColumn;
            if (column != null)
            {
                object value = null;
                string formattedString = BEx.AsString(formattedValue);
                if (formattedValue != null)
                {
                    Initialize(column.ParsingControl);
                    if (BEx.IsDoubleType(ValueType))
                    {
                        value = column.ParsingControl.ValueParseObject(formattedString);
                    }
                    else
                    {
                        value = column.ParsingControl.ValueFormat(formattedString);
                    }
                }
                return value;
            }

            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        /// <summary>
        /// Converts doubles from display to internal units, then reads the old value, which also
        /// refreshes ComboBoxItemCore. While a double-typed cell is being edited, an equal value
        /// returns true without writing. If the current value is an IBComboBoxItem, the new value
        /// is wrapped in a BComboBoxItem so the cell keeps storing an item.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (rowIndex > -1 && BEx.IsDouble(value))
            {
                double dValue = BEx.AsDouble(value);
                value = Extension.UnitsBridge.FromDisplay(dValue, UnitType);
            }

            object oldValue = GetValue(rowIndex);
            bool isChanged = true;
            if (oldValue != null && EditingControlCore != null && BEx.IsDoubleType(ValueType))
            {
                oldValue = EditingControlCore.ValueParseObject(oldValue);
                isChanged = !object.Equals(value, oldValue);
            }

            // ComboBoxItemCore here reflects the GetValue call above, so this check must stay
            // after that read.
            if (ComboBoxItemCore != null)
            {
                value = new BComboBoxItem(value);
            }

            if (!isChanged)
            {
                return true;
            }

            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// Writes the raw value, skipping unit conversion, the unchanged check and item wrapping.
        /// </summary>
        protected virtual bool SetValueBase(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// Control always blocks editing, and Alt passes only with Up or Down; F4 and Alt+Up or
        /// Alt+Down also start editing. F1 to F11 cast to char land on the letters p to z, which is
        /// why function keys are excluded explicitly.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            // Enter edit mode when the user hits a printable character key,
            // not too special when used with modifiers.

            bool result =
                ((Char.IsLetterOrDigit((char)e.KeyCode) &&
                !(e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F24)) ||
                (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.Divide) ||
                (e.KeyCode >= Keys.OemSemicolon && e.KeyCode <= Keys.OemBackslash) ||
                (e.KeyCode == Keys.Space && !e.Shift) ||
                e.KeyCode == Keys.F4 ||
                ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && e.Alt)) &&
                (!e.Alt || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) &&
                !e.Control;

            // Anything rejected above still goes to the base rule; for example, Ctrl+A is decided
            // by the base alone.
            return result || base.KeyEntersEditMode(e);
        }

        #region
        //ComboBox的DropDown的ItemHeight与内容高度的关系。
        protected virtual int GetItemHeightCore(int contentHeight)
        {
            // Example: with a 3-pixel frame border height, a 22-pixel content height gives 22 - 6
            // = 16.
            return contentHeight - SystemInformation.FixedFrameBorderSize.Height * 2;
        }

        #endregion

        /// <summary>
        /// Forwards the current item's error text to the editing control, or clears the error when
        /// there is no item. Nothing happens outside an edit.
        /// </summary>
        protected virtual void OnComboBoxItemErrorTextChanged(object sender, EventArgs e)
        {
            if (EditingControlCore != null)
            {
                string text = ComboBoxItemCore != null ? ComboBoxItemCore.ErrorText : null;
                EditingControlCore.SetErrorText(text);
            }
        }

        /// <summary>
        /// Read by Initialize(BComboBox) when binding items; GetValue replaces it from a stored
        /// item.
        /// </summary>
        public virtual object DataSource
        {
            get
            {
                return _DataSource;
            }
            set
            {
                _DataSource = value;
            }
        }

        public virtual int SelectedIndex
        {
            get
            {
                return _SelectedIndex;
            }
            set
            {
                _SelectedIndex = value;
            }
        }

        /// <summary>
        /// Falls back to BEmpty.UserValidation when none has been set.
        /// </summary>
        public virtual UserValidation UserValidation
        {
            get
            {
                return _UserValidation == null ? BEmpty.UserValidation : _UserValidation;
            }
            set
            {
                _UserValidation = value;
            }
        }
        IBComboBoxItem _ComboBoxItemCore;
        /// <summary>
        /// The setter moves the ErrorTextChanged subscription from the old item to the new one.
        /// Assigning the same item again is ignored, so the handler is not attached twice.
        /// </summary>
        protected virtual IBComboBoxItem ComboBoxItemCore
        {
            get
            {
                return _ComboBoxItemCore;
            }
            set
            {
                if (_ComboBoxItemCore != value)
                {
                    if (_ComboBoxItemCore != null)
                    {
                        _ComboBoxItemCore.ErrorTextChanged -= OnComboBoxItemErrorTextChanged;
                    }
                    _ComboBoxItemCore = value;
                    if (_ComboBoxItemCore != null)
                    {
                        _ComboBoxItemCore.ErrorTextChanged += OnComboBoxItemErrorTextChanged;
                    }
                }
            }
        }
        object _DataSource;
        UserValidation _UserValidation;
        BComboBox _EditingControlCore;
        /// <summary>
        /// Every non-null assignment runs the editing control's static Initialize on the combo box.
        /// </summary>
        protected virtual BComboBox EditingControlCore
        {
            get
            {
                return _EditingControlCore;
            }
            set
            {
                _EditingControlCore = value;
                if (value != null)
                {
                    BDataGridViewComboBoxEditingControl<object>.Initialize(value);
                }
            }
        }

        #region Public Properties

        Type _EditType;
        /// <summary>
        /// Chosen once per UnitType and cached until UnitType changes. Angle, length, station,
        /// number and percent units get their own editing control type, IBSlope shares the percent
        /// one, and any other unit uses the text control.
        /// </summary>
        public override Type EditType
        {
            get
            {
                if (_EditType == null)
                {
                    if (UnitType == typeof(IBAngle))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBAngle>);
                    }
                    else if (UnitType == typeof(IBLength))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBLength>);
                    }
                    else if (UnitType == typeof(IBStation))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBStation>);
                    }
                    else if (UnitType == typeof(IBNumber))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBNumber>);
                    }
                    else if (UnitType == typeof(IBPercent))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBPercent>);
                    }
                    else if (UnitType == typeof(IBSlope))
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBPercent>);
                    }
                    else
                    {
                        _EditType = typeof(BDataGridViewComboBoxEditingControl<IBText>);
                    }
                }
                return _EditType;
            }
        }

        /// <summary>
        /// Loaded on first read from the units bridge for the current UnitType, and stays null
        /// while Extension is null. Setting an equal definition keeps the existing instance.
        /// </summary>
        DisplayDefinition _UnitsDefinition;
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public virtual DisplayDefinition UnitsDefinition
        {
            get
            {
                if (_UnitsDefinition == null && Extension != null)
                {
                    _UnitsDefinition = Extension.UnitsBridge.GetDisplayDefinition(UnitType);
                }
                return _UnitsDefinition;
            }
            set
            {
                if (_UnitsDefinition == null || !_UnitsDefinition.Equals(value))
                {
                    _UnitsDefinition = value;
                }
            }
        }

        /// <summary>
        /// Changing the unit clears the cached EditType so it is chosen again on the next read.
        /// </summary>
        public virtual BUnitType UnitType
        {
            get
            {
                return _UnitType;
            }
            set
            {
                if (_UnitType != value)
                {
                    _UnitType = value;
                    _EditType = null;
                }
            }
        }

        public override Type FormattedValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// The stored value without item unwrapping or unit conversion; on data rows a double is
        /// normalized through BEx.AsDouble.
        /// </summary>
        public virtual object ValueBase
        {
            get
            {
                object value = GetValueBase(RowIndex);
                if (RowIndex > -1 && BEx.IsDouble(value))
                {
                    return BEx.AsDouble(value);
                }
                return value;
            }
            set
            {
                SetValueBase(RowIndex, value);
            }
        }

        /// <summary>
        /// Text units give string values and every other unit gives double, which selects the
        /// numeric branches in formatting, parsing, detaching and SetValue.
        /// </summary>
        public override Type ValueType
        {
            get
            {
                if (UnitType == typeof(IBText))
                {
                    return typeof(string);
                }
                return typeof(double);
            }
        }

        public virtual ComboBoxStyle ComboBoxStyle
        {
            get
            {
                return _ComboBoxStyle;
            }
            set
            {
                _ComboBoxStyle = value;
            }
        }

        #endregion


    }
}
