/*
 * Defines a grid column of radio button cells. Check leaves at most one row checked: it walks
 * every row, sets Checked on the chosen row and clears it elsewhere, repaints each cell, records
 * the index and raises CheckedIndexChanged. CheckedIndex routes through Check. Value reads and
 * writes go to the cell template with an explicit row index.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms.VisualStyles;
using REX.Common;
using REX.Bridges.Common.Annotations;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridViewRadioButtonColumn : BDataGridViewColumn<BDataGridViewRadioButtonCell>
    {
        /// <summary>
        /// -1 means no row is checked.
        /// </summary>
        int _CheckedIndex = -1;

        #region Constructors

        public BDataGridViewRadioButtonColumn() 
            : base(new BDataGridViewRadioButtonCell())
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does nothing, and raises no event, when the row is already the checked one. An index of
        /// -1, or any index outside the rows, unchecks every cell. Rows are reached through
        /// Rows[i], which unshares each row.
        /// </summary>
        public virtual void Check(int rowIndex)
        {
            if (rowIndex != _CheckedIndex)
            {
                for (int i = 0; i < DataGridView.RowCount; i++)
                {
                    BDataGridViewRadioButtonCell cell = DataGridView.Rows[i].Cells[this.Index] as BDataGridViewRadioButtonCell;
                    if (cell != null)
                    {
                        if (i == rowIndex)
                        {
                            cell.Checked = true;
                        }
                        else
                        {
                            cell.Checked = false;
                        }

                        DataGridView.InvalidateCell(cell);
                    }
                }

                _CheckedIndex = rowIndex;
                if (CheckedIndexChangedCore != null)
                {
                    CheckedIndexChangedCore(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Delegates to the template cell with the row index, since one template serves every row.
        /// Returns null if the template does not implement IBDataGridViewCell.
        /// </summary>
        public virtual object GetValue(int rowIndex)
        {
            IBDataGridViewCell radioButtonCell = CellTemplate as IBDataGridViewCell;
            if (radioButtonCell != null)
            {
                return radioButtonCell.GetValue(rowIndex);
            }
            return null;
        }

        /// <summary>
        /// Returns false without writing when the template does not implement IBDataGridViewCell.
        /// </summary>
        public virtual bool SetValue(int rowIndex, object value)
        {
            IBDataGridViewCell radioButtonCell = CellTemplate as IBDataGridViewCell;
            return radioButtonCell != null && radioButtonCell.SetValue(rowIndex, value);
        }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(64);
            sb.Append("DataGridViewRadioButtonColumn { Name=");
            sb.Append(Name);
            sb.Append(", Index=");
            sb.Append(Index.ToString(System.Globalization.CultureInfo.CurrentCulture));
            sb.Append(" }");
            return sb.ToString();
        }

        #endregion

        #region Event

        /// <summary>
        /// Protected so subclasses can raise it; CheckedIndexChanged only forwards subscriptions to
        /// it.
        /// </summary>
        protected event EventHandler CheckedIndexChangedCore;
        public virtual event EventHandler CheckedIndexChanged
        {
            add
            {
                CheckedIndexChangedCore += value;
            }
            remove
            {
                CheckedIndexChangedCore -= value;
            }
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is accepted; any other cell that is not a radio button cell throws
            // InvalidCastException.
            set
            {
                if (value != null && !(value is BDataGridViewRadioButtonCell))
                {
                    throw new System.InvalidCastException("DataGridViewTypeColumn_WrongCellTemplateType");
                }
                base.CellTemplate = value;
            }
        }

        [DefaultValue(-1)]
        public virtual int CheckedIndex
        {
            get
            {
                return _CheckedIndex;
            }
            // Routed through Check, so the cells, the stored index and the event stay consistent.
            set
            {
                Check(value);
            }
        }

        bool _UncheckOnSecondClick = true;
        public virtual bool UncheckOnSecondClick
        {
            get
            {
                return _UncheckOnSecondClick;
            }
            set
            {
                _UncheckOnSecondClick = value;
            }
        }

        /// <summary>
        /// A direct cast: the CellTemplate setter admits only radio button cells or null, and null
        /// casts to null.
        /// </summary>
        BDataGridViewRadioButtonCell RadioButtonCellTemplate
        {
            get
            {
                return (BDataGridViewRadioButtonCell)CellTemplate;
            }
        }

        #endregion
    }
}
