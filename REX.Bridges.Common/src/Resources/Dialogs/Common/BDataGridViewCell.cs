/*
 * Base cell for grids that paints read-only cells with their own colours and links each cell to
 * the extension of the BDataGridView holding it. When the grid paints a cell whose state includes
 * ReadOnly, the sealed Paint swaps the incoming style for a cached clone with the read-only
 * colours laid on top. It then hands everything to the virtual OnPaint, which derived cells
 * override instead of Paint. The four read-only colour setters share that cache and each clears
 * it, so the next paint rebuilds it. The extension is looked up lazily through the parent grid and
 * feeds the application, context and extension accessors.
 */
using REX.Bridges.Common.Extension;
using Autodesk.REX.Framework;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public abstract class BDataGridViewCell : DataGridViewCell, IBExtensionChildObject
    {
        #region Static members

        /// <summary>
        /// Overwrites the colours and font of the given style, or of a new style when null is
        /// passed, and returns that same instance, so a caller's style object is changed in place.
        /// </summary>
        public static DataGridViewCellStyle ApplyReadOnlyStyle(DataGridViewCellStyle style)
        {
            if (style == null)
            {
                style = new DataGridViewCellStyle();
            }

			style.BackColor = SystemColors.Control;
			style.Font = Control.DefaultFont;
			style.ForeColor = SystemColors.GrayText;

			style.SelectionBackColor = SystemColors.Highlight;
			// Selection text is the highlight text colour darkened; if darkening leaves it
			// unchanged, the lightened colour is used instead, so selected read-only text still
			// differs from normal selected text.
			Color cSelectionForeColor = ControlPaint.Dark(SystemColors.HighlightText);
			style.SelectionForeColor = cSelectionForeColor == SystemColors.HighlightText ? ControlPaint.Light(SystemColors.HighlightText) : cSelectionForeColor;

			return style;
        }

		#endregion

		#region Member data

		/// <summary>
		/// Cached extension, filled on the first successful read of Extension or assigned by the
		/// owning column.
		/// </summary>
		private BExtension _Extension;

        private Color _ReadOnlyBackColor = SystemColors.Control;
        private Color _ReadOnlyForeColor = SystemColors.GrayText;

        /// <summary>
        /// These have no initializer, so they start as Color.Empty, which the style builders treat
        /// as keeping the style's own colour.
        /// </summary>
        private Color _ReadOnlySelectionBackColor;
        private Color _ReadOnlySelectionForeColor;

        /// <summary>
        /// Cached read-only style; null means it is rebuilt on next use.
        /// </summary>
        private DataGridViewCellStyle _ReadOnlyCellStyleCore;

        #endregion

        #region Construction

        public BDataGridViewCell()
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

		/// <summary>
		/// Drawing hook for derived cells, since Paint is sealed; it receives the read-only style
		/// already substituted, and the default just runs the standard DataGridViewCell painting.
		/// </summary>
		protected virtual void OnPaint(Graphics graphics, Rectangle clipBounds,
            Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, 
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, 
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, 
                errorText, cellStyle, advancedBorderStyle, paintParts);
        }

		protected sealed override void Paint(Graphics graphics, Rectangle clipBounds,
            Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Only cells painted in the ReadOnly state get the substitute style; editable cells
            // paint with the style the grid passes in.
            if ((cellState & DataGridViewElementStates.ReadOnly) != 0)
            {
				// Reading ReadOnlyCellStyleCore builds the cache from the cell's own Style if it
				// is empty. When BDataGridView.EqualsExceptColorsAndTag returns false for the
				// incoming style and that cache, the cache is replaced by a clone of the incoming
				// style with the read-only colours applied, so it follows the style the grid
				// supplies.
				if (!BDataGridView.EqualsExceptColorsAndTag(cellStyle, ReadOnlyCellStyleCore))
				{
					DataGridViewCellStyle nStyle = cellStyle.Clone();
					// An Empty colour keeps the incoming one; e.g. with ReadOnlyBackColor set to
					// Color.Empty the grid's BackColor is painted.
					if (!ReadOnlyBackColor.IsEmpty)
					{
						nStyle.BackColor = ReadOnlyBackColor;
					}
					if (!ReadOnlyForeColor.IsEmpty)
					{
						nStyle.ForeColor = ReadOnlyForeColor;
					}
					if (!ReadOnlySelectionBackColor.IsEmpty)
					{
						nStyle.SelectionBackColor = ReadOnlySelectionBackColor;
					}
					if (!ReadOnlySelectionForeColor.IsEmpty)
					{
						nStyle.SelectionForeColor = ReadOnlySelectionForeColor;
					}

					_ReadOnlyCellStyleCore = nStyle;
				}

                // The cached instance itself is passed on, not a copy, so any change an OnPaint
                // override makes to it carries into later paints.
                cellStyle = ReadOnlyCellStyleCore;
            }

            OnPaint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Resolved lazily from the parent grid through BExtensionChildObject.FindExtension; while
        /// that yields null, every read repeats the lookup. A value assigned through the setter is
        /// never replaced by the lookup.
        /// </summary>
        [Browsable(false)]
        public virtual BExtension Extension
        {
            get
            {
                if (_Extension == null && ((IBExtensionChildObject) this).ExtensionParentObject != null)
                {
                    _Extension = BExtensionChildObject.FindExtension(this);
                }
                return _Extension;
            }
            set
            {
                _Extension = value;
            }
        }

        [DefaultValue(typeof (Color), "Control")]
        public virtual Color ReadOnlyBackColor
        {
            get
            {
                return _ReadOnlyBackColor;
            }
            set
            {
                _ReadOnlyBackColor = value;
                // Clearing the cache makes the next read-only paint rebuild the style with this
                // colour; the other colour setters do the same.
                _ReadOnlyCellStyleCore = null;
            }
        }

        [DefaultValue(typeof(Color), "GrayText")]
        public virtual Color ReadOnlyForeColor
        {
            get
            {
                return _ReadOnlyForeColor;
            }
            set
            {
                _ReadOnlyForeColor = value;
                _ReadOnlyCellStyleCore = null;
            }
        }

		/// <summary>
		/// Default is Color.Empty, so unless set, read-only cells keep the selection colours of the
		/// style they are painted with.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		public virtual Color ReadOnlySelectionBackColor
		{
			get
			{
				return _ReadOnlySelectionBackColor;
			}
			set
			{
				_ReadOnlySelectionBackColor = value;
				_ReadOnlyCellStyleCore = null;
			}
		}

		[DefaultValue(typeof(Color), "")]
		public virtual Color ReadOnlySelectionForeColor
		{
			get
			{
				return _ReadOnlySelectionForeColor;
			}
			set
			{
				_ReadOnlySelectionForeColor = value;
				_ReadOnlyCellStyleCore = null;
			}
		}

		/// <summary>
		/// Built from the cell's own Style on first use; setting a read-only colour property clears
		/// this cached copy so it is rebuilt with the new colour.
		/// </summary>
		protected virtual DataGridViewCellStyle ReadOnlyCellStyleCore
        {
            get
            {
                if (_ReadOnlyCellStyleCore == null)
                {
                    DataGridViewCellStyle nStyle = Style.Clone();
                    if (ReadOnlyBackColor != Color.Empty)
                    {
                        nStyle.BackColor = ReadOnlyBackColor;
                    }
                    if (ReadOnlyForeColor != Color.Empty)
                    {
                        nStyle.ForeColor = ReadOnlyForeColor;
                    }
					if (ReadOnlySelectionBackColor != Color.Empty)
					{
						nStyle.SelectionBackColor = ReadOnlySelectionBackColor;
					}
					if (ReadOnlySelectionForeColor != Color.Empty)
					{
						nStyle.SelectionForeColor = ReadOnlySelectionForeColor;
					}
                    _ReadOnlyCellStyleCore = nStyle;
                }
                return _ReadOnlyCellStyleCore;
            }
        }

		// From IBExtensionObject
		[Browsable(false)]
		public virtual REXApplication ThisApplication
        {
            // Requires Extension to resolve to a non-null value.
            get
            {
                return Extension.ThisApplication;
            }
        }

		// From IBExtensionObject
		[Browsable(false)]
		public virtual Autodesk.REX.Framework.REXContext ThisContext
        {
            get
            {
                return Extension.ThisContext;
            }
        }

		// From IBExtensionObject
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
		/// Parent used by FindExtension: the hosting grid, or null when the cell is not in a grid;
		/// the explicit cast throws InvalidCastException if the grid is not a BDataGridView.
		/// </summary>
		IBExtensionObject IBExtensionChildObject.ExtensionParentObject
        {
            get
            {
                return (BDataGridView)DataGridView;
            }
        }

        #endregion
    }
}
