/*
 * Shows unit-bearing or plain-text values in a DataGridView column through BEditBox controls.
 * Values pass through the extension's UnitsBridge: GetValue converts them to display units, and
 * SetValue converts them back before storing. To paint a cell, the column's shared off-screen
 * PaintingControl is set up with the cell's style and units, drawn to a bitmap and copied into the
 * cell. Formatting and parsing go through the column's ParsingControl. While editing, the grid's
 * editing control is held as EditingControlCore, and on detach its corrected value is written back
 * through SetValue; stored IBEditBoxItem values are unwrapped on read and their error text is
 * forwarded to that control.
 */
using Autodesk.REX.Framework;
using DBridgeRoadDataModel;
using REX.Bridges.Common.Base;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Serialization;
using REX.Bridges.Common.Settings;
using REX.Bridges.Common.Tools;
using REX.Bridges.Common.Utilities;
using REX.Common;
using REX.Common.REXDFM;
using REX.Common.REXUnits;
using REX.Controls.Forms;
using REX.Foundation;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    /// <summary>
    /// Cell whose value type is double for every unit type except Text. It keeps its own unit type,
    /// units definition and user validation, and pushes them onto the column's shared edit boxes
    /// before each use.
    /// </summary>
    public class BDataGridViewEditBoxCell : BDataGridViewCell
    {
        /// <summary>
        /// Re-entrancy guard for OnPaint: set on entry and cleared at the end, so a paint call that
        /// arrives while one is in progress draws nothing.
        /// </summary>
        private bool _Painting;
        private Controls.Common.UserValidation _UserValidation;
        private BEditBox _EditingControlCore;
        /// <summary>
        /// Cached editing-control type; EditType fills it and the UnitType setter clears it.
        /// </summary>
        private System.Type _EditType;
        private BUnitType _UnitType = BUnitType.Length;
        /// <summary>
        /// Filled lazily from UnitsBridge.GetDisplayDefinition when first read and an Extension is
        /// present.
        /// </summary>
        private DisplayDefinition _UnitsDefinition;
        /// <summary>
        /// The item found by the most recent GetValue, or null; its ErrorTextChanged event stays
        /// subscribed while it is held here.
        /// </summary>
        private IBEditBoxItem _EditBoxItemCore;

        /// <summary>
        /// Vertical alignment is applied only when the cell is more than 4 px taller than the
        /// control. In that case the top is inset by 2 and the height by 3, then the box is moved
        /// down for bottom or middle alignment; top alignment keeps it at the top. The 3 px side
        /// insets always apply. Example: Y=0, Height=30, control 20, MiddleLeft: 26&gt;20, so Y=2,
        /// Height=27, and Y += (27-20)/2 = 3, giving Y=5.
        /// </summary>
        protected static System.Drawing.Rectangle GetAdjustedBounds(Control control, System.Drawing.Rectangle bounds, DataGridViewCellStyle cellStyle) {
            if(bounds.Height - 4> control.Height) {
                bounds.Y += 2;
                bounds.Height -= 3;

                switch(cellStyle.Alignment) {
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
                    default:
                        break;
                }
            }

            bounds.X += 3;
            bounds.Width -= 6;
            return bounds;
        }

        /// <summary>
        /// Copies alignment, font and direction from the cell style onto the box and uses the
        /// selection colors when the state includes Selected. It returns the chosen background so
        /// the caller can fill the cell with the same color.
        /// </summary>
        protected static Color Initialize(BEditBox editBox, DataGridViewCellStyle cellStyle, DataGridViewElementStates cellState, RightToLeft rightToLeft) {
            bool isSelected = (cellState & System.Windows.Forms.DataGridViewElementStates.Selected) != 0;
            editBox.TextAlign = BDataGridView.GetHorizontalAlignment(cellStyle.Alignment);
            editBox.Font = cellStyle.Font;
            editBox.RightToLeft = rightToLeft;

            System.Drawing.Color backColor = cellStyle.BackColor;
            System.Drawing.Color foreColor = cellStyle.ForeColor;

            if(isSelected) {
                backColor = cellStyle.SelectionBackColor;
                foreColor = cellStyle.SelectionForeColor;
            }

            editBox.BackColor = backColor;
            editBox.ForeColor = foreColor;
            return backColor;
        }

        #region DataGridViewCell overrides

        public override object Clone() {
            BDataGridViewEditBoxCell cell = new BDataGridViewEditBoxCell();
            cell._UnitType = _UnitType;
            cell.ContextMenuStrip = ContextMenuStrip;
            cell.ErrorText = ErrorText;
            // Extension is copied only when this cell has an extension parent; otherwise the clone
            // is left without one.
            if(((IBExtensionChildObject)this).ExtensionParentObject != null) {
                cell.Extension = Extension;
            }
            cell.Tag = Tag;
            cell.Value = Value;
            cell.UnitsDefinition = UnitsDefinition;
            return cell;
        }

        /// <summary>
        /// Writes the edited value back only if the control reports a change: double cells take
        /// CorrectValue2 and text cells CorrectText. Afterwards it clears validation, error text,
        /// corrected values and formatted value on the control before the base detach.
        /// </summary>
        public override void DetachEditingControl() {
            if(EditingControlCore != null) {
                BEditBox editBox = EditingControlCore;
                IDataGridViewEditingControl edCtrl = editBox as IDataGridViewEditingControl;
                // Cleared before the write below, so SetValue sees no editing control, skips its
                // equality test and always stores the value.
                EditingControlCore = null;

                if(edCtrl.EditingControlValueChanged) {
                    editBox.ValidateControl2(true);
                    object editValue = ValueType.IsDoubleType() ? editBox.CorrectValue2 : (object)editBox.CorrectText;
                    this.SetValue(this.RowIndex, editValue);
                }

                editBox.SetUserValidation(null);
                editBox.SetErrorText(null);
                editBox.ClearCorrectValues();
                edCtrl.EditingControlFormattedValue = null;
            }
            base.DetachEditingControl();
        }

        /// <summary>
        /// For data rows, a non-null value in an edit-box column is formatted by the column's
        /// ParsingControl after it is set up with this cell's units; doubles and strings use
        /// separate ValueFormat overloads. A null value or another column type gives null. Row -1
        /// falls through to the base formatting.
        /// </summary>
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) {
            object obj;
            if(rowIndex > -1) {
                BDataGridViewEditBoxColumn col = OwningColumn as BDataGridViewEditBoxColumn;
                if(col != null && value != null) {
                    Initialize(col.ParsingControl);

                    if(ValueType.IsDoubleType()) {
                        double dbl = value.AsDouble();
                        obj = col.ParsingControl.ValueFormat(dbl);
                    } else {
                        string str = value.AsString();
                        obj = col.ParsingControl.ValueFormat(str);
                    }
                } else {
                    obj = null;
                }
            } else {
                obj = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
            return obj;
        }

        /// <summary>
        /// Reads the stored value. An IBEditBoxItem is refreshed and replaced by its inner value,
        /// and its UserValidation is adopted. Doubles in data rows are then converted to display
        /// units with AsDisplay, so callers always see display-unit numbers.
        /// </summary>
        protected override object GetValue(int rowIndex) {
            object obj = rowIndex > -1 ? base.GetValue(rowIndex) : null;

            IBEditBoxItem item = obj as IBEditBoxItem;
            if(item != null) {
                item.Refresh();

                obj = item.Value;
                this.UserValidation = item.UserValidation;
            }

            // Assigned on every read, including null when the value is not an item, which moves
            // the ErrorTextChanged subscription to whatever was read last.
            this.EditBoxItemCore = item;

            if(rowIndex > -1 && obj.IsDouble()) {
                double dbl = obj.AsDouble();
                obj = Extension.UnitsBridge.AsDisplay(dbl, UnitType);
            }
            return obj;
        }

        /// <summary>
        /// Raw stored value, with no unwrapping and no unit conversion; ValueBase reads through
        /// this.
        /// </summary>
        protected virtual object GetValueBase(int rowIndex) {
            return base.GetValue(rowIndex);
        }

        /// <summary>
        /// The painting and parsing controls are shared by every cell in the column, so this cell's
        /// unit type and definition are pushed onto them before each use. The definition is
        /// reassigned only when it differs, and UpdateDFM runs only when an Extension is present.
        /// </summary>
        protected virtual void Initialize(BEditBox editBox) {
            editBox.UnitType = UnitType;
            if(editBox.UnitsDefinition == null || !editBox.UnitsDefinition.Equals(UnitsDefinition)) {
                editBox.UnitsDefinition = UnitsDefinition;
            }

            if(Extension != null) {
                editBox.UpdateDFM(false);
            }
        }

        /// <summary>
        /// Captures the grid's editing control if none is held yet, then styles it as displayed and
        /// visible but not selected, so the normal colors apply. It then applies units, registers
        /// the user validation with the DFM, resets the control and gives it the formatted text.
        /// The editing panel takes the control's background so no other color shows around it.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            BEditBox editControl = this.DataGridView.EditingControl as BEditBox;
            if(EditingControlCore == null) {
                EditingControlCore = editControl;
            }

            if(editControl != null) {
                Initialize(editControl, dataGridViewCellStyle, System.Windows.Forms.DataGridViewElementStates.Displayed | System.Windows.Forms.DataGridViewElementStates.Visible, DataGridView.RightToLeft);
                Initialize(editControl);

                if(Extension != null) {
                    Extension.DFM.SetUserValidFunction(editControl, UserValidation);
                }

                editControl.Reset();

                string formValue = initialFormattedValue as string;

                ((IBDataGridViewUnitObjectEditingControl)editControl).EditingControlFormattedValue = formValue;

                DataGridView.EditingPanel.BackColor = editControl.BackColor;
            }
        }

        /// <summary>
        /// The column's PaintingControl is parented to the grid but placed above its top edge, set
        /// up for this cell, and the cell background is filled. Outside edit mode the box gets the
        /// formatted text, is sized to the padded and adjusted bounds, and is rendered through a
        /// bitmap. In edit mode only the background is painted under the live editing control. The
        /// border is painted in both cases.
        /// </summary>
        protected override void OnPaint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {

            if(!_Painting) {
                _Painting = true;
                Point location = this.DataGridView.CurrentCellAddress;
                // Edit mode means the grid's current cell is this cell and an editing control is
                // attached.
                bool inEditMode = location.Y == rowIndex && location.X == this.ColumnIndex && EditingControlCore != null;

                BDataGridViewEditBoxColumn col = OwningColumn as BDataGridViewEditBoxColumn;
                BEditBox editBox = col.PaintingControl;

                editBox.Parent = this.OwningColumn.DataGridView;
                // Placed at y = -(height + 100), so the control stays outside the visible area of
                // the grid.
                editBox.Location = new System.Drawing.Point(0, -editBox.Height - 100);

                System.Drawing.Color backColor = Initialize(editBox, cellStyle, cellState, col.DataGridView.RightToLeft);
                Initialize(editBox);

                System.Drawing.Rectangle bounds = cellBounds;

                System.Drawing.Rectangle borderWidths = BorderWidths(advancedBorderStyle);

                bounds.Offset(borderWidths.Left, borderWidths.Top);
                bounds.Width -= borderWidths.Width - borderWidths.Left;
                bounds.Height -= borderWidths.Height - borderWidths.Top;

                using (Brush backBrush = new SolidBrush(backColor)) {
                    graphics.FillRectangle(backBrush, bounds);
                }

                if(!inEditMode) {
                    // Padding shifts the content; under right-to-left layout the right padding is
                    // used as the horizontal offset instead of the left.
                    if(cellStyle.Padding != System.Windows.Forms.Padding.Empty) {
                        if(DataGridView.RightToLeft == RightToLeft.Yes) {
                            bounds.Offset(cellStyle.Padding.Right, cellStyle.Padding.Top);
                        } else {
                            bounds.Offset(cellStyle.Padding.Left, cellStyle.Padding.Top);
                        }

                        bounds.Width = bounds.Width - cellStyle.Padding.Horizontal;
                        bounds.Height = bounds.Height - cellStyle.Padding.Vertical;
                    }

                    string valueStr = formattedValue as string;

                    editBox.Reset();
                    // An empty formatted value leaves the box as Reset left it.
                    if(!String.IsNullOrEmpty(valueStr)) {
                        editBox.Text = valueStr;
                    }

                    editBox.BackColor = backColor;
                    // Uses the same bounds adjustment as PositionEditingControl, so painted text
                    // and the live editor line up.
                    bounds = GetAdjustedBounds(editBox, bounds, cellStyle);

                    editBox.Width = bounds.Width;

                    Rectangle srcRect = new Rectangle(0, 0, bounds.Width, bounds.Height);

                    // A Bitmap cannot be created with a zero or negative size, so very small cells
                    // skip the drawing step.
                    if(srcRect.Height > 0 && srcRect.Width > 0) {
                        using (Bitmap img = new Bitmap(srcRect.Width, srcRect.Height)) {
                            editBox.DrawToBitmap(img, srcRect);
                            // Source and destination have the same size, so the image is copied
                            // 1:1 into the cell.
                            graphics.DrawImage(img, bounds, srcRect, GraphicsUnit.Pixel);
                        }
                    }
                }

                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                _Painting = false;
            }
        }

        /// <summary>
        /// Places the panel through PositionEditingPanel, captures the editing control if none is
        /// held yet, and then sizes the control inside the panel with GetAdjustedBounds, as OnPaint
        /// does.
        /// </summary>
        public override void PositionEditingControl(bool setLocation, bool setSize, Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow) {
            Rectangle bounds = this.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);

            BEditBox editBox = this.DataGridView.EditingControl as BEditBox;
            if(this.EditingControlCore == null) {
                this.EditingControlCore = editBox;
            }

            if(editBox != null) {
                bounds = GetAdjustedBounds(this.EditingControlCore, bounds, cellStyle);
                editBox.Location = bounds.Location;
                editBox.Size = bounds.Size;
            }
        }

        public override Rectangle PositionEditingPanel(Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn, bool isFirstDisplayedRow) {
            return base.PositionEditingPanel(cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// In an edit-box column, a null formatted value yields null. Double cells are parsed with
        /// ValueParseObject and text cells are run through ValueFormat. Other columns defer to the
        /// base parser.
        /// </summary>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter) {
            BDataGridViewEditBoxColumn col = this.OwningColumn as BDataGridViewEditBoxColumn;
            if(col != null) {
                object result = null;
                string valueStr = formattedValue.AsString();

                if(formattedValue != null) {

                    Initialize(col.ParsingControl);

                    if(ValueType.IsDoubleType()) {

                        result = col.ParsingControl.ValueParseObject(valueStr);
                    } else {
                        result = col.ParsingControl.ValueFormat(valueStr);
                    }
                }
                return result;
            }
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }

        /// <summary>
        /// Double values in data rows are converted from display units with FromDisplay, the
        /// reverse of GetValue. The equality test against the current value runs only when an
        /// editing control is attached and the cell is a double cell; an equal value returns true
        /// without storing.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value) {

            bool result;

            if(rowIndex > -1 && value.IsDouble()) {
                double dbl = value.AsDouble();
                value = Extension.UnitsBridge.FromDisplay(dbl, UnitType);
            }

            // This read also refreshes EditBoxItemCore, which decides below whether the new value
            // is wrapped.
            object oldValue = GetValue(rowIndex);
            bool isNotEqual = true;
            if(oldValue != null && EditingControlCore != null && ValueType.IsDoubleType()) {
                oldValue = EditingControlCore.ValueParseObject(oldValue);
                isNotEqual = !Object.Equals(value, oldValue);
            }

            // When the cell currently holds an item, the new value is wrapped in a BEditBoxItem so
            // the stored value stays an item.
            if(EditBoxItemCore != null) {
                value = new BEditBoxItem(value);
            }

            if(!isNotEqual) {
                return true;
            }

            result = base.SetValue(rowIndex, value);
            return result;
        }

        /// <summary>
        /// Stores the value directly, skipping unit conversion, wrapping and the equality test; the
        /// ValueBase setter uses this.
        /// </summary>
        protected virtual bool SetValueBase(int rowIndex, object value) {
            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// Edit mode starts for letter or digit keys outside F1..F24, numpad keys up to Divide, the
        /// OEM punctuation range, or Space without Shift, all only without Alt or Ctrl; any other
        /// key is left to the base cell. The F-key range is excluded because Keys.F1 is 112, which
        /// as a char is 'p' and passes IsLetterOrDigit.
        /// </summary>
        public override bool KeyEntersEditMode(KeyEventArgs e) {
            return (Char.IsLetterOrDigit((char)e.KeyCode) && (e.KeyCode < Keys.F1 ||  e.KeyCode > Keys.F24) ||
                (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.Divide ||
                 e.KeyCode >= Keys.OemSemicolon && e.KeyCode <= Keys.OemBackslash ||
                 e.KeyCode == Keys.Space && !e.Shift)) &&
                !e.Alt && !e.Control ||
                base.KeyEntersEditMode(e);
        }
        #endregion

        /// <summary>
        /// Forwards the held item's error text to the live editing control; with no item the text
        /// is null.
        /// </summary>
        protected virtual void OnEditBoxItemErrorTextChanged(object sender, EventArgs e) {
            if(EditingControlCore != null) {
                string text = EditBoxItemCore != null ? EditBoxItemCore.ErrorText : null;

                EditingControlCore.SetErrorText(text);
            }
        }

        #region Properties
        /// <summary>
        /// Never returns null: an unset value falls back to BEmpty.UserValidation. GetValue assigns
        /// it from the item, and InitializeEditingControl passes it to the DFM.
        /// </summary>
        public virtual Controls.Common.UserValidation UserValidation {
            get {
                return _UserValidation == null ? BEmpty.UserValidation : _UserValidation;
            }
            set {
                _UserValidation = value;
            }
        }

        /// <summary>
        /// A non-null value is initialized as an editing control when it is assigned; null only
        /// detaches.
        /// </summary>
        protected virtual BEditBox EditingControlCore {
            get {
                return _EditingControlCore;
            }
            set {
                _EditingControlCore = value;
                if(value != null) {
                    BDataGridViewEditBoxEditingControl<object>.Initialize(value);
                }
            }
        }

        /// <summary>
        /// Chosen from UnitType and cached until UnitType changes. Slope uses the percent control
        /// like Percent, and Text or any unlisted unit type gets the text control.
        /// </summary>
        public override System.Type EditType {
            get {
                if(_EditType == null) {
                    if(UnitType == BUnitType.Angle) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBAngle>);
                    } else if(UnitType == BUnitType.Length) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBLength>);
                    } else if(UnitType == BUnitType.Station) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBStation>);
                    } else if(UnitType == BUnitType.Number) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBNumber>);
                    } else if(UnitType == BUnitType.Percent) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBPercent>);
                    } else if(UnitType == BUnitType.Slope) {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBPercent>);
                    } else {
                        _EditType = typeof(BDataGridViewEditBoxEditingControl<IBText>);
                    }
                }
                return _EditType;
            }
        }

        /// <summary>
        /// Stays null when nothing was set and no Extension exists. The setter also assigns when
        /// the current value is null, even if the new value is null.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public virtual DisplayDefinition UnitsDefinition {
            get {
                if(_UnitsDefinition == null && Extension != null) {
                    _UnitsDefinition = Extension.UnitsBridge.GetDisplayDefinition(UnitType);
                }
                return _UnitsDefinition;
            }
            set {
                if(_UnitsDefinition == null || !_UnitsDefinition.Equals(value)) {
                    _UnitsDefinition = value;
                }
            }
        }

        /// <summary>
        /// A change clears the cached edit type; an already-fetched units definition is kept.
        /// </summary>
        public virtual BUnitType UnitType {
            get {
                return _UnitType;
            }
            set {
                if(_UnitType != value) {
                    _UnitType = value;
                    _EditType = null;
                }
            }
        }

        public override System.Type FormattedValueType {
            get {
                return typeof(System.String);
            }
        }

        /// <summary>
        /// Current row's raw stored value. Doubles are normalized with AsDouble, with no
        /// display-unit conversion; the setter bypasses SetValue's conversion and comparison.
        /// </summary>
        public virtual object ValueBase {
            get {
                object value = GetValueBase(RowIndex);

                if(RowIndex > -1 && value.IsDouble()) {
                    return value.AsDouble();
                }
                return value;
            }
            set {
                SetValueBase(RowIndex, value);
            }
        }

        /// <summary>
        /// Double for every unit type except Text; this switch decides between double and string
        /// handling in formatting, parsing, detach and SetValue.
        /// </summary>
        public override System.Type ValueType {
            get {
                if(UnitType == BUnitType.Text) {
                    return typeof(System.String);
                } else {
                    return typeof(System.Double);
                }
            }
        }

        /// <summary>
        /// Moves the ErrorTextChanged subscription from the old item to the new one. Assigning the
        /// same item does nothing, so a handler is never added twice.
        /// </summary>
        protected virtual IBEditBoxItem EditBoxItemCore {
            get {
                return _EditBoxItemCore;
            }
            set {
                if(_EditBoxItemCore != value) {
                    if(_EditBoxItemCore != null) {
                        _EditBoxItemCore.ErrorTextChanged -= OnEditBoxItemErrorTextChanged;
                    }

                    _EditBoxItemCore = value;

                    if(_EditBoxItemCore != null) {
                        _EditBoxItemCore.ErrorTextChanged += OnEditBoxItemErrorTextChanged;
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Column of BDataGridViewEditBoxCell that owns two lazily created edit boxes shared by all its
    /// cells: PaintingControl for rendering and ParsingControl for formatting and parsing. Its
    /// UnitType and UnitsDefinition setters are pushed to the cell template and to each row's cell.
    /// </summary>
    public class BDataGridViewEditBoxColumn : BDataGridViewColumn<BDataGridViewEditBoxCell>
    {
        private DisplayDefinition _UnitsDefinition;
        private BEditBox _PaintingControl;
        private BEditBox _ParsingControl;

        #region Constructor
        /// <summary>
        /// Setting UnitType here writes the type into the cell template.
        /// </summary>
        public BDataGridViewEditBoxColumn(BUnitType unitType) {
            UnitType = unitType;
        }
        #endregion

        #region DataGridViewColumn overrides
        /// <summary>
        /// Once attached to a grid, both shared controls are created if needed, parented to it and
        /// placed at (-100, -100), outside the visible area.
        /// </summary>
        protected override void OnDataGridViewChanged() {
            base.OnDataGridViewChanged();

            this.PaintingControl.Location = new System.Drawing.Point(-100, -100);
            this.PaintingControl.Parent = this.DataGridView;

            this.ParsingControl.Location = new System.Drawing.Point(-100, -100);
            this.ParsingControl.Parent = this.DataGridView;
        }
        #endregion

        #region Properties
        public virtual DisplayDefinition UnitsDefinition {
            get {
                if(_UnitsDefinition == null && Extension != null) {
                    _UnitsDefinition = Extension.UnitsBridge.GetDisplayDefinition(UnitType);
                }
                return _UnitsDefinition;
            }
            set {
                if(_UnitsDefinition == null || !_UnitsDefinition.Equals(value)) {
                    _UnitsDefinition = value;

                    if(DataGridView != null) {
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        for(int i = 0; i < rows.Count; i++) {
                            // SharedRow gives the row without unsharing it, so a cell shared
                            // between rows is updated once in place.
                            BDataGridViewEditBoxCell cell = rows.SharedRow(i).Cells[Index] as BDataGridViewEditBoxCell;
                            if(cell != null) {
                                cell.UnitsDefinition = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads from the cell template and gives Text when there is none. The setter does nothing
        /// without a template. Otherwise it drops the PaintingControl so a fresh one is created on
        /// next use, while ParsingControl is kept, and it updates every row's cell, whose setter
        /// clears its cached edit type.
        /// </summary>
        public virtual BUnitType UnitType {
            get {
                if(CellTemplateCasted != null) {
                    return CellTemplateCasted.UnitType;
                }
                return BUnitType.Text;
            }
            set {
                if(CellTemplateCasted != null) {
                    CellTemplateCasted.UnitType = value;
                    _PaintingControl = null;

                    if(DataGridView != null) {
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        for(int i = 0; i < rows.Count; i++) {
                            BDataGridViewEditBoxCell cell = rows.SharedRow(i).Cells[Index] as BDataGridViewEditBoxCell;
                            if(cell != null) {
                                cell.UnitType = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Created on first access and initialized as an editing control; it is recreated after a
        /// UnitType change.
        /// </summary>
        public virtual BEditBox PaintingControl {
            get {
                if(_PaintingControl == null) {
                    _PaintingControl = new BEditBox();
                    BDataGridViewEditBoxEditingControl<object>.Initialize(_PaintingControl);
                }
                return _PaintingControl;
            }
        }

        /// <summary>
        /// Created on first access and kept for the column's lifetime; every cell sets it up with
        /// its own units before use.
        /// </summary>
        public virtual BEditBox ParsingControl {
            get {
                if(_ParsingControl == null) {
                    _ParsingControl = new BEditBox();
                    BDataGridViewEditBoxEditingControl<object>.Initialize(_ParsingControl);
                }
                return _ParsingControl;
            }
        }
        #endregion
    }

    /// <summary>
    /// Item wrapper holding only a value, used by SetValue when the cell already holds an item. It
    /// reports no error text and no validation, ignores event subscriptions, and its Refresh does
    /// nothing.
    /// </summary>
    public struct BEditBoxItem : IBEditBoxItem
    {
        private object _Value;

        public BEditBoxItem(object value) {
            _Value = value;
        }

        public object Value {
            get {
                return _Value;
            }
        }

        #region IBEditBoxItem implementation

        /// <summary>
        /// Subscriptions are ignored, so the handler attached in EditBoxItemCore is never raised
        /// for this type.
        /// </summary>
        event EventHandler IBEditBoxItem.ErrorTextChanged {
            add {
            }

            remove {
            }
        }

        string IBEditBoxItem.ErrorText {
            get {
                return null;
            }
        }

        Controls.Common.UserValidation IBEditBoxItem.UserValidation {
            get {
                return null;
            }
        }

        object IBEditBoxItem.Value {
            get {
                return Value;
            }
            set {
                _Value = value;
            }
        }

        void IBEditBoxItem.Refresh() {
        }
        #endregion
    }
}
