/*
 * Shows a bool cell value as a radio glyph and keeps a flag set of hover, pressed and checked
 * states, where each change to that state invalidates the cell. A left click or a Space release on
 * the glyph writes the value through SetValue or asks the owning BDataGridViewRadioButtonColumn to
 * Check a row. SetValue copies the outcome into the column's CheckedIndex. When painting, the
 * checked bit is first synced from CheckedIndex, then the cell draws its background and border and
 * finally the glyph. The value and the formatted value are both bool and pass through unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BDataGridViewRadioButtonCell : BDataGridViewCell, IDataGridViewEditingCell, IBDataGridViewCell
	{
		/// <summary>
		/// The values are laid out so that state + 1 is the matching VisualStyles.RadioButtonState.
		/// For example, Normal 0 gives UncheckedNormal 1, and Checked|Hot 5 gives CheckedHot 6.
		/// </summary>
		[Flags]
		protected enum RadioButtonStates
		{
			Normal = 0x0,
			Hot = 0x1,
			Pressed = 0x2,
			Disabled = 0x3,
			Checked = 0x4
		}

		private BDataGridViewRadioButtonCell.RadioButtonStates _RadioButtonState;
		private bool _EditingCellValueChanged;
		private VisualStyleElement _VisualStyleElementCore;

		public object EditingCellFormattedValue
		{
			get
			{
				return this.GetFormattedValue(this.Value);
			}
			set
			{
				// A bool is stored as it is. Anything else goes through the string parser, so
				// non-strings and unparseable text become false.
				this.Value = value is bool ? value : this.ParseFormattedValue(value);
			}
		}

		public bool EditingCellValueChanged
		{
			get
			{
				return this._EditingCellValueChanged;
			}
			set
			{
				this._EditingCellValueChanged = value;
			}
		}

		public override Type FormattedValueType
		{
			get
			{
				return typeof(bool);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(bool);
			}
		}

		/// <summary>
		/// Returns null when visual styles are off, and PaintRadioButton then uses ControlPaint
		/// instead. Only the element's class and part are used, because the drawn state comes from
		/// RadioButtonState.
		/// </summary>
		protected virtual VisualStyleElement VisualStyleElementCore
		{
			get
			{
				if (!System.Windows.Forms.Application.RenderWithVisualStyles)
				{
					return null;
				}
				if (this._VisualStyleElementCore == null)
				{
					this._VisualStyleElementCore = VisualStyleElement.Button.RadioButton.UncheckedNormal;
				}
				return this._VisualStyleElementCore;
			}
			set
			{
				this._VisualStyleElementCore = value;
			}
		}

		public virtual BDataGridViewRadioButtonColumn RadioButtonColumn
		{
			get
			{
				return base.OwningColumn as BDataGridViewRadioButtonColumn;
			}
		}

		public virtual bool Checked
		{
			get
			{
				// A null or non-bool Value reads as unchecked.
				return this.Value is bool && (bool)this.Value;
			}
			set
			{
				if (this.Checked != value)
				{
					this.Value = value;
				}
			}
		}

		protected virtual BDataGridViewRadioButtonCell.RadioButtonStates RadioButtonState
		{
			get
			{
				return this._RadioButtonState;
			}
			set
			{
				// Invalidation happens only when the flags actually change.
				if (value != this._RadioButtonState)
				{
					this._RadioButtonState = value;
					this.OnRadioButtonStateChanged();
				}
			}
		}

		public BDataGridViewRadioButtonCell()
		{
			this.Value = false;
		}

		public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.Value;
		}

		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			return value;
		}

		protected override object GetValue(int rowIndex)
		{
			// Row -1, the shared template row, always reads as false instead of asking the base
			// cell.
			if (rowIndex <= -1)
			{
				return false;
			}
			return base.GetValue(rowIndex);
		}

		/// <summary>
		/// Left empty because this cell uses no editing control.
		/// </summary>
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
		}

		protected override void OnEnter(int rowIndex, bool throughMouseClick)
		{
			base.OnEnter(rowIndex, throughMouseClick);
			this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Hot;
		}

		protected override void OnLeave(int rowIndex, bool throughMouseClick)
		{
			base.OnLeave(rowIndex, throughMouseClick);
			this.RadioButtonState &= ~RadioButtonStates.Hot;
		}

		protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
		{
			base.OnKeyDown(e, rowIndex);
			if (e.KeyCode == Keys.Space)
			{
				this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Pressed;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
		{
			base.OnKeyUp(e, rowIndex);
			if (e.KeyCode == Keys.Space)
			{
				this.RadioButtonState &= ~RadioButtonStates.Pressed;
				// If the row is already checked and the column allows unchecking on a second
				// click, -1 is passed to clear the check. Otherwise this row is checked.
				int checkedIndex = (this.Checked && this.RadioButtonColumn.UncheckOnSecondClick)? -1 : rowIndex;
				this.RadioButtonColumn.Check(checkedIndex);
			}
		}

		/// <summary>
		/// Tests the glyph area, centred in the cell, using offsets taken from the cell size alone,
		/// because the mouse location is relative to the cell. For example, a 100x22 cell with a
		/// 13x13 glyph gives the rectangle (43,4,13,13). Without a grid it returns false.
		/// </summary>
		protected virtual bool RadioButtonContains(Point location, int rowIndex)
		{
			bool flag = false;
			if (this.DataGridView != null)
			{
				Rectangle cellDisplayRectangle = this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, rowIndex, false);
				// A Graphics object is created from the grid handle only to measure the glyph, and
				// is disposed right after.
				using (Graphics graphics = Graphics.FromHwnd(this.DataGridView.Handle))
				{
					Size glyphSize = RadioButtonRenderer.GetGlyphSize(graphics, System.Windows.Forms.VisualStyles.RadioButtonState.UncheckedNormal);
					int num = (cellDisplayRectangle.Width - glyphSize.Width) / 2;
					int num2 = (cellDisplayRectangle.Height - glyphSize.Height) / 2;
					cellDisplayRectangle = new Rectangle(num, num2, glyphSize.Width, glyphSize.Height);
					flag = cellDisplayRectangle.Contains(location);
				}
			}
			return flag;
		}

		protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && this.RadioButtonContains(e.Location, e.RowIndex))
			{
				// Each state assignment invalidates the cell on its own. The press then either
				// toggles the value or always sets it true, depending on UncheckOnSecondClick.
				this.RadioButtonState &= ~RadioButtonStates.Hot;
				this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Pressed;
				bool @checked = this.Checked;
				this.SetValue(e.RowIndex, this.RadioButtonColumn.UncheckOnSecondClick ? !@checked : true);
			}
		}

		protected override void OnMouseLeave(int rowIndex)
		{
			base.OnMouseLeave(rowIndex);
			this.RadioButtonState &= ~RadioButtonStates.Hot;
		}

		protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.RadioButtonContains(e.Location, e.RowIndex))
			{
				this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Hot;
				return;
			}
			this.RadioButtonState &= ~RadioButtonStates.Hot;
		}

		protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && this.RadioButtonContains(e.Location, e.RowIndex))
			{
				this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Hot;
				this.RadioButtonState &= ~RadioButtonStates.Pressed;
			}
		}

		protected override void OnPaint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
		{
			base.OnPaint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
			// Brings the checked bit in line with the column's CheckedIndex. The field is written
			// directly, not the property, so painting does not invalidate the cell again.
			if (rowIndex > -1 && base.OwningColumn != null)
			{
				if (this.RadioButtonColumn.CheckedIndex == rowIndex)
				{
					if ((this.RadioButtonState & BDataGridViewRadioButtonCell.RadioButtonStates.Checked) == BDataGridViewRadioButtonCell.RadioButtonStates.Normal)
					{
						this._RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Checked;
					}
				}
				else if ((this.RadioButtonState & BDataGridViewRadioButtonCell.RadioButtonStates.Checked) != BDataGridViewRadioButtonCell.RadioButtonStates.Normal)
				{
					this._RadioButtonState &= ~BDataGridViewRadioButtonCell.RadioButtonStates.Checked;
				}
			}
			// The selection colour is used when the cell is selected, and it is darkened further
			// when the cell is read-only.
			Color color = cellStyle.BackColor;
			if ((cellState & DataGridViewElementStates.Selected) != DataGridViewElementStates.None)
			{
				color = cellStyle.SelectionBackColor;
			}
			if ((cellState & DataGridViewElementStates.ReadOnly) != DataGridViewElementStates.None)
			{
				color = ControlPaint.Dark(color);
			}
			graphics.FillRectangle(new SolidBrush(color), cellBounds);
			base.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
			this.PaintRadioButton(graphics, cellBounds);
		}

		public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
		{
			return formattedValue;
		}

		public void PrepareEditingCellForEdit(bool selectAll)
		{
		}

		protected override bool SetValue(int rowIndex, object value)
		{
			// After the base stores the value, a bool result is copied into the checked flag and
			// into the column: true makes this row the CheckedIndex and false sets it to -1. A
			// non-bool value leaves both alone.
			bool flag = base.SetValue(rowIndex, value);
			if (this.Value is bool)
			{
				if ((bool)this.Value)
				{
					this.RadioButtonState |= BDataGridViewRadioButtonCell.RadioButtonStates.Checked;
					if (this.RadioButtonColumn != null)
					{
						this.RadioButtonColumn.CheckedIndex = rowIndex;
					}
				}
				else
				{
					this.RadioButtonState &= ~RadioButtonStates.Checked;
					if (this.RadioButtonColumn != null)
					{
						this.RadioButtonColumn.CheckedIndex = -1;
					}
				}
			}
			return flag;
		}

		protected virtual void OnRadioButtonStateChanged()
		{
			// Invalidates only while the cell is attached to a real row and column.
			if (this.RowIndex > -1 && this.ColumnIndex > -1)
			{
				this.DataGridView.InvalidateCell(this.ColumnIndex, this.RowIndex);
			}
		}

		protected virtual void PaintRadioButton(Graphics graphics, Rectangle bounds)
		{
			BDataGridViewRadioButtonCell.RadioButtonStates radioButtonStates = this.RadioButtonState;
			// A read-only cell keeps only its checked bit and adds Disabled. For example,
			// Checked|Hot 5 becomes 7, which draws as CheckedDisabled 8.
			if (base.ReadOnly)
			{
				radioButtonStates &= BDataGridViewRadioButtonCell.RadioButtonStates.Checked;
				radioButtonStates |= BDataGridViewRadioButtonCell.RadioButtonStates.Disabled;
			}
			if (this.VisualStyleElementCore != null)
			{
				new VisualStyleRenderer(this.VisualStyleElementCore.ClassName, this.VisualStyleElementCore.Part, (int)(radioButtonStates + 1)).DrawBackground(graphics, bounds);
				return;
			}
			// Fallback path: a strip one glyph high is centred vertically in the cell. Inactive
			// replaces Pushed when read-only, but Checked is still added.
			Size glyphSize = RadioButtonRenderer.GetGlyphSize(graphics, (System.Windows.Forms.VisualStyles.RadioButtonState)((int)radioButtonStates + 1));
			int num = bounds.Top + (bounds.Height - glyphSize.Height) / 2;
			bounds = new Rectangle(bounds.Left, num, bounds.Width, glyphSize.Height);
			System.Windows.Forms.ButtonState buttonState = System.Windows.Forms.ButtonState.Normal;
			if ((radioButtonStates & BDataGridViewRadioButtonCell.RadioButtonStates.Pressed) != BDataGridViewRadioButtonCell.RadioButtonStates.Normal)
			{
				buttonState |= System.Windows.Forms.ButtonState.Pushed;
			}
			if (base.ReadOnly)
			{
				buttonState = System.Windows.Forms.ButtonState.Inactive;
			}
			if ((radioButtonStates & BDataGridViewRadioButtonCell.RadioButtonStates.Checked) != BDataGridViewRadioButtonCell.RadioButtonStates.Normal)
			{
				buttonState |= System.Windows.Forms.ButtonState.Checked;
			}
			ControlPaint.DrawRadioButton(graphics, bounds, buttonState);
		}

		protected virtual string GetFormattedValue(object value)
		{
			// A bool becomes "True" or "False"; any other value yields null.
			if (value is bool)
			{
				return value.ToString();
			}
			return null;
		}

		protected virtual bool ParseFormattedValue(object formattedValue)
		{
			bool flag;
			// Non-string input and unparseable text both give false.
			if (!bool.TryParse(formattedValue as string, out flag))
			{
				return false;
			}
			return flag;
		}

		/// <summary>
		/// The explicit interface members forward to the protected overrides so callers of
		/// IBDataGridViewCell can read and write values.
		/// </summary>
		object IBDataGridViewCell.GetValue(int rowIndex)
		{
			return this.GetValue(rowIndex);
		}

		bool IBDataGridViewCell.SetValue(int rowIndex, object value)
		{
			return this.SetValue(rowIndex, value);
		}
	}
}
