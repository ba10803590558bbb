/*
 * Base column whose cells are meant to be of one BDataGridViewCell type T, created with new T()
 * when no template is supplied or the template is missing. The column shares the cell's extension
 * link: a resolved or assigned extension is pushed to the template cell, and a template installed
 * later receives the column's extension. Its read-only colour properties front the template:
 * reading returns the template's value, and setting writes the template and then every existing
 * cell of this column. Each of those cells drops its cached read-only style, so the next paint
 * uses the new colour.
 */
using REX.Bridges.Common.Extension;
using Autodesk.REX.Framework;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public abstract class BDataGridViewColumn<T> : DataGridViewColumn, IBExtensionChildObject where T : BDataGridViewCell, new()
    {
        #region Member data

        private BExtension _Extension;

        #endregion
        #region Construction

        /// <summary>
        /// Delegates with null, so the template becomes a new T.
        /// </summary>
        public BDataGridViewColumn() : this(null)
        {
        }

        /// <summary>
        /// A null template is replaced by new T().
        /// </summary>
        public BDataGridViewColumn(BDataGridViewCell cellTemplate)
            : base(cellTemplate ?? new T())
        {
        }

        #endregion

        #region Protected methods

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
            {
                if (DataGridView == null)
                {
                    BException.ThrowInvalidCastException(nameof(DataGridView), 
                        DataGridView.GetType(), typeof(BDataGridView));
                }
            }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Never returns null: a missing template is replaced with new T() through the setter,
        /// which also hands it the column's extension.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                if (base.CellTemplate == null)
                {
                    CellTemplate = new T();
                }
                return base.CellTemplate;
            }
            set
            {
				// Values that are not T become null here; assigning null clears the template,
				// while any other non-T value throws InvalidCastException through BException.
				BDataGridViewCell cell = value as T;
				// Reassigning the current template is a no-op, so its extension is not pushed
				// again.
				if (base.CellTemplate != value)
				{
					if (value != null && cell == null)
					{
						BException.ThrowInvalidCastException(nameof(CellTemplate), value.GetType(), typeof(T));
					}
					if (cell != null)
					{
						cell.Extension = Extension;
					}
					base.CellTemplate = cell;
				}
			}
		}

        /// <summary>
        /// Null when the template is a BDataGridViewCell other than T, which the constructor
        /// accepts; the colour properties then read Color.Empty and ignore writes.
        /// </summary>
        public virtual T CellTemplateCasted
        {
            get
            {
                return CellTemplate as T;
            }
        }

		private BDataGridView _DataGridView
		{
			get
			{
				return DataGridView as BDataGridView;
			}
		}

		/// <summary>
		/// The lazy lookup goes through the setter rather than the field, so the found extension
		/// also reaches the template cell. Only the template is updated; cells already in rows
		/// resolve their own extension.
		/// </summary>
		[Browsable(false)]
		public virtual BExtension Extension
        {
            get
            {
                if (_Extension == null && ((IBExtensionChildObject) this).ExtensionParentObject != null)
                {
                    Extension = BExtensionChildObject.FindExtension(this);
                }
                return _Extension;
            }
            set
            {
                // An unchanged value is not pushed to the template again.
                if (value != _Extension)
                {
                    _Extension = value;

                    BDataGridViewCell cell = CellTemplate as BDataGridViewCell;
                    if (cell != null)
                    {
                        cell.Extension = value;
                    }
                }
            }
        }

		[DefaultValue(typeof(Color), "Control")]
		public virtual Color ReadOnlyBackColor
		{
			get
			{
				// Read from the template; Color.Empty when there is no T template, even though the
				// declared default is Control.
				if (CellTemplateCasted != null)
				{
					return CellTemplateCasted.ReadOnlyBackColor;
				}
				return Color.Empty;
			}
			set
			{
				// Writes are dropped without a T template. Otherwise the template changes first,
				// so cells created from it later carry the colour, and then the existing cells of
				// this column are updated.
				if (CellTemplateCasted != null)
				{
					CellTemplateCasted.ReadOnlyBackColor = value;

					if (DataGridView != null)
					{
						DataGridViewRowCollection rows = DataGridView.Rows;
						for (int i = 0; i < rows.Count; i++)
						{
							// SharedRow reads each row without unsharing it, so rows that share a
							// cell object have that one object updated in place. Cells in this
							// column that are not BDataGridViewCell are skipped. Example: with 3
							// rows, setting the colour writes the template plus up to 3 cells.
							DataGridViewRow row = rows.SharedRow(i);
							BDataGridViewCell cell = row.Cells[Index] as BDataGridViewCell;
							if (cell != null)
							{
								cell.ReadOnlyBackColor = value;
							}
						}
					}
				}
			}
		}

		[DefaultValue(typeof(Color), "GrayText")]
		public virtual Color ReadOnlyForeColor
		{
			get
			{
				if (CellTemplateCasted != null)
				{
					return CellTemplateCasted.ReadOnlyForeColor;
				}
				return Color.Empty;
			}
			set
			{
				if (CellTemplateCasted != null)
				{
					CellTemplateCasted.ReadOnlyForeColor = value;

					if (DataGridView != null)
					{
						DataGridViewRowCollection rows = DataGridView.Rows;
						for (int i = 0; i < rows.Count; i++)
						{
							DataGridViewRow row = rows.SharedRow(i);
							BDataGridViewCell cell = row.Cells[Index] as BDataGridViewCell;
							if (cell != null)
							{
								cell.ReadOnlyForeColor = value;
							}
						}
					}
				}
			}
		}

		[DefaultValue(typeof(Color), "")]
		public virtual Color ReadOnlySelectionBackColor
		{
			get
			{
				if (CellTemplateCasted != null)
				{
					return CellTemplateCasted.ReadOnlySelectionBackColor;
				}
				return Color.Empty;
			}
			set
			{
				if (CellTemplateCasted != null)
				{
					CellTemplateCasted.ReadOnlySelectionBackColor = value;

					// Without a grid only the template changes.
					if (DataGridView != null)
					{
						DataGridViewRowCollection rows = DataGridView.Rows;
						for (int i = 0; i < rows.Count; i++)
						{
							DataGridViewRow row = rows.SharedRow(i);
							BDataGridViewCell cell = row.Cells[Index] as BDataGridViewCell;
							if (cell != null)
							{
								cell.ReadOnlySelectionBackColor = value;
							}
						}
					}
				}
			}
		}

		[DefaultValue(typeof(Color), "")]
		public virtual Color ReadOnlySelectionForeColor
		{
			get
			{
				if (CellTemplateCasted != null)
				{
					return CellTemplateCasted.ReadOnlySelectionForeColor;
				}
				return Color.Empty;
			}
			set
			{
				if (CellTemplateCasted != null)
				{
					CellTemplateCasted.ReadOnlySelectionForeColor = value;

					if (DataGridView != null)
					{
						DataGridViewRowCollection rows = DataGridView.Rows;
						for (int i = 0; i < rows.Count; i++)
						{
							DataGridViewRow row = rows.SharedRow(i);
							BDataGridViewCell cell = row.Cells[Index] as BDataGridViewCell;
							if (cell != null)
							{
								cell.ReadOnlySelectionForeColor = value;
							}
						}
					}
				}
			}
		}

		[Browsable(false)]
		public virtual REXApplication ThisApplication
        {
            // Requires Extension to resolve to a non-null value.
            get
            {
                return Extension.ThisApplication;
            }
        }
		[Browsable(false)]
		public virtual Autodesk.REX.Framework.REXContext ThisContext
        {
            get
            {
                return Extension.ThisContext;
            }
        }
		[Browsable(false)]
		public virtual REXExtension ThisExtension
        {
            get
            {
                return Extension;
            }
        }

		#endregion

		#region Explicit implementations

		/// <summary>
		/// Parent used by FindExtension: the hosting grid, or null when detached; the explicit cast
		/// throws InvalidCastException if the grid is not a BDataGridView.
		/// </summary>
		IBExtensionObject IBExtensionChildObject.ExtensionParentObject
        {
            get
            {
                return (BDataGridView)DataGridView;
            }
        }

		#endregion

		#region Backing properties

		/// <summary>
		/// Stored flag with no side effects in this class.
		/// </summary>
		private bool _Painting;
		public virtual bool Painting
		{
			get
			{
				return _Painting;
			}
			set
			{
				_Painting = value;
			}
		}

		#endregion
	}
}
