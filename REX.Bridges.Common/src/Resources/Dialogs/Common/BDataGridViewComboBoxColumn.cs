/*
 * Defines a grid column whose cells are unit-aware combo boxes, and holds the two combo boxes
 * those cells share. PaintingControl is rendered into cells when they paint, and ParsingControl
 * formats and parses their values. Both are created on first access and, whenever the column joins
 * a grid, parented to it at an off-screen position. The style, unit and units definition setters
 * write the cell template and then each row's cell, so existing rows follow the change. Without a
 * template, the getters fall back to DropDown and text units.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Annotations;
using REX.Bridges.Common.Utilities;

using REX.Controls;
using REX.Common.REXDFM;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridViewComboBoxColumn : BDataGridViewColumn<BDataGridViewComboBoxCell>
    {
        /// <summary>
        /// The unit reaches the template only if the base constructor has already set one, since
        /// the UnitType setter does nothing without a template.
        /// </summary>
        public BDataGridViewComboBoxColumn(BUnitType unitType)
        {
            UnitType = unitType;
        }

        /// <summary>
        /// Re-parents both shared controls to the new grid at a negative position, so they can be
        /// configured and drawn without appearing on screen.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            ((Control)PaintingControl).Location = new Point(-100, -100);
            ((Control)PaintingControl).Parent = DataGridView;

            ((Control)ParsingControl).Location = new Point(-100, -100);
            ((Control)ParsingControl).Parent = DataGridView;
        }

        public virtual ComboBoxStyle ComboBoxStyle
        {
            get
            {
                return CellTemplateCasted == null ? ComboBoxStyle.DropDown : CellTemplateCasted.ComboBoxStyle;
            }
            set
            {
                if (CellTemplateCasted != null)
                {
                    CellTemplateCasted.ComboBoxStyle = value;
                    //Refresh DataGridViewCells
                    if (DataGridView != null)
                    {
                        // SharedRow reads each row without unsharing it, so rows that share one
                        // cell object keep sharing it after the update.
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            BDataGridViewComboBoxCell cell = rows.SharedRow(i).Cells[Index] as BDataGridViewComboBoxCell;
                            if (cell != null)
                            {
                                cell.ComboBoxStyle = value;
                            }
                        }
                    }
                }
            }
        }

        DisplayDefinition _UnitsDefinition;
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
                // Cells are updated only when the definition actually changes; the getter loads it
                // lazily from the units bridge, like the cell does.
                if (_UnitsDefinition == null || !_UnitsDefinition.Equals(value))
                {
                    _UnitsDefinition = value;

                    //Refresh DataGridViewCells
                    if (DataGridView != null)
                    {
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            BDataGridViewComboBoxCell cell = rows.SharedRow(i).Cells[Index] as BDataGridViewComboBoxCell;
                            if (cell != null)
                            {
                                cell.UnitsDefinition = value;
                            }
                        }
                    }
                }
            }
        }

        public virtual BUnitType UnitType
        {
            get
            {
                return CellTemplateCasted == null ? BUnitType.Text : CellTemplateCasted.UnitType;
            }
            set
            {
                if (CellTemplateCasted != null)
                {
                    CellTemplateCasted.UnitType = value;
                    // Drops the painting control so the next paint builds a fresh one for the new
                    // unit.
                    _PaintingControl = null;

                    //Refresh DataGridViewCells
                    if (DataGridView != null)
                    {
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        for (int i = 0; i < rows.Count; i++)
                        {
                            BDataGridViewComboBoxCell cell = rows.SharedRow(i).Cells[Index] as BDataGridViewComboBoxCell;
                            if (cell != null)
                            {
                                cell.UnitType = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Created on first access and set up by the editing control's static Initialize, then
        /// reused by every cell's paint.
        /// </summary>
        BComboBox _PaintingControl;
        public virtual BComboBox PaintingControl
        {
            get
            {
                if (_PaintingControl == null)
                {
                    _PaintingControl = new BComboBox();
                    BDataGridViewComboBoxEditingControl<object>.Initialize(_PaintingControl);
                }
                return _PaintingControl;
            }
        }

        /// <summary>
        /// Created on first access like PaintingControl; cells reconfigure it through Initialize
        /// before each format or parse.
        /// </summary>
        BComboBox _ParsingControl;
        public virtual BComboBox ParsingControl
        {
            get
            {
                if (_ParsingControl == null)
                {
                    _ParsingControl = new BComboBox();
                    BDataGridViewComboBoxEditingControl<object>.Initialize(_ParsingControl);
                }
                return _ParsingControl;
            }
        }
    }
}
