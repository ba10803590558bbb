/*
 * Data grid view that finds its BExtension, paints double-buffered, and suspends redrawing through
 * a nested BeginUpdate/EndUpdate counter that reaches BUser32 only at the outermost level. When a
 * cell editor is about to show, it clears the error text on the editing panel and validates the
 * editor if it is an IBUnitObjectExtensionControl. Static helpers map cell alignment to a text
 * alignment and compare cell styles while ignoring colors and Tag.
 */
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Native;
using REX.Controls.Common;
using REX.Mathematics.Utilities.Module;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#region BEGIN_FOUNDATION_COMMON
using Autodesk.REX.Framework;
#endregion

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridView : DataGridView, IBExtensionControl, IBExtensionChildObject
    {
        #region BDataGridView()
        public BDataGridView()
        {
            // Paints through an off-screen buffer, which reduces flicker while the grid redraws.
            DoubleBuffered = true;
        }
        #endregion
        #region GetHorizontalAlignment(DataGridViewContentAlignment)
        /// <summary>
        /// Center columns map to Center, Left to Left and Right to Right. NotSet or any other value
        /// falls back to Left.
        /// </summary>
        public static HorizontalAlignment GetHorizontalAlignment(DataGridViewContentAlignment contentAlignment)
        {
            switch (contentAlignment)
            {
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.TopCenter:
                    return HorizontalAlignment.Center;

                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    return HorizontalAlignment.Left;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
            }

            return HorizontalAlignment.Left;
        }
        #endregion
        #region EqualsExceptColorsAndTag(DataGridViewCellStyle, DataGridViewCellStyle)
        /// <summary>
        /// Two null styles are equal, and a single null makes them differ. The back, fore and
        /// selection colors and Tag are not compared, so styles that differ only in those count as
        /// equal.
        /// </summary>
        public static bool EqualsExceptColorsAndTag(DataGridViewCellStyle cellStyle, DataGridViewCellStyle other)
        {
            if (cellStyle == null)
                return other == null;

            if (other == null)
                return false;

            return cellStyle.Alignment == other.Alignment
                && cellStyle.DataSourceNullValue == other.DataSourceNullValue
                && cellStyle.Font == other.Font
                && cellStyle.Format == other.Format
                && cellStyle.FormatProvider == other.FormatProvider
                && cellStyle.IsDataSourceNullValueDefault == other.IsDataSourceNullValueDefault
                && cellStyle.IsFormatProviderDefault == other.IsFormatProviderDefault
                && cellStyle.IsNullValueDefault == other.IsNullValueDefault
                && cellStyle.NullValue == other.NullValue
                && cellStyle.Padding == other.Padding
                && cellStyle.WrapMode == other.WrapMode;
        }
        #endregion

        /// <summary>
        /// Layout defaults are read once from BDefaultValue.Forms.BDataGridView and returned by the
        /// Default* overrides.
        /// </summary>
        private static readonly Padding BMargin = BDefaultValue.Forms.BDataGridView.BMargin;
        private static readonly Size BMaximumSize = BDefaultValue.Forms.BDataGridView.BMaximumSize;
        private static readonly Size BMinimumSize = BDefaultValue.Forms.BDataGridView.BMinimumSize;
        private static readonly Padding BPadding = BDefaultValue.Forms.BDataGridView.BPadding;
        private static readonly Size BSize = BDefaultValue.Forms.BDataGridView.BSize;
        #region Extension
        private BExtension _Extension;
        #endregion
        #region UpdateCountCore
        /// <summary>
        /// Nesting depth of open BeginUpdate calls. A value of 0 means redrawing is not suspended.
        /// </summary>
        private int _UpdateCountCore;
        #endregion

        #region COMMON
        #region BeginUpdate()
        public virtual void BeginUpdate()
        {
            // Nothing is counted before the handle exists, so a matching EndUpdate then returns
            // false.
            if (IsHandleCreated)
            {
                if (UpdateCountCore == 0)
                    BUser32.BeginUpdate(this);

                UpdateCountCore++;
            }
        }
        #endregion
        #region EndUpdate(bool refresh)
        /// <summary>
        /// Example: after three BeginUpdate calls the count is 3. Two EndUpdate calls only lower
        /// it, and the third reaches 0, calls BUser32.EndUpdate and repaints when refresh is true.
        /// With no open update, it returns false and changes nothing.
        /// </summary>
        public virtual bool EndUpdate(bool refresh)
        {
            if (UpdateCountCore <= 0)
                return false;

            UpdateCountCore--;

            if (UpdateCountCore == 0)
            {
                BUser32.EndUpdate(this);

                if (refresh)
                    Refresh();
            }

            return true;
        }
        #endregion
        #region EndUpdate()
        /// <summary>
        /// Closes one update level and repaints when it is the last one.
        /// </summary>
        public virtual bool EndUpdate()
        {
            return EndUpdate(true);
        }
        #endregion
        #region OnExtensionChanged()
        protected virtual void OnExtensionChanged()
        {
        }
        #endregion
        #region OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs)
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            #region ErrorProvider
            // Clears any earlier error on the editing panel before the new editor appears. The
            // string cast picks the SetErrorText overload that takes error text for this null
            // argument.
            BExtensionControl.SetErrorText(this, EditingPanel, (string)null);
            #endregion
            #region if IBUnitObjectExtensionControl
            // A unit-aware editor validates its initial text before base.OnEditingControlShowing
            // raises the event, so handlers see the validated state.
            var control = e.Control as IBUnitObjectExtensionControl;
            if (control != null)
                control.ValidateControl();
            #endregion

            base.OnEditingControlShowing(e);
        }
        #endregion
        #region DEFAULT
        protected override Padding DefaultMargin { get { return BMargin; } }

        protected override Size DefaultMaximumSize { get { return BMaximumSize; } }

        protected override Size DefaultMinimumSize { get { return BMinimumSize; } }

        protected override Padding DefaultPadding { get { return BPadding; } }

        protected override Size DefaultSize { get { return BSize; } }
        #endregion
        #region Extension { get set }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get
            {
                // Unlike BComboBox, the search runs without first checking for a parent object,
                // and it repeats on every read while it finds nothing. Setting a different value
                // raises OnExtensionChanged.
                if (_Extension == null)
                    _Extension = BExtensionControl.FindExtension(this);

                return _Extension;
            }
            set
            {
                if (_Extension != value)
                {
                    _Extension = value;
                    OnExtensionChanged();
                }
            }
        }
        #endregion
        #region ThisApplication { get; }
        [Browsable(false)]
        public virtual REXApplication ThisApplication
        {
            // ThisApplication and ThisContext dereference Extension, so they need it resolved.
            get { return Extension.ThisApplication; }
        }
        #endregion
        #region ThisContext { get; }
        [Browsable(false)]
        public virtual Autodesk.REX.Framework.REXContext ThisContext
        {
            get { return Extension.ThisContext; }
        }
        #endregion
        #region ThisExtension { get; }
        [Browsable(false)]
        public virtual REXExtension ThisExtension
        {
            get { return Extension; }
        }
        #endregion
        #region UpdateCountCore { get set }
        protected virtual int UpdateCountCore { get { return _UpdateCountCore; } set { _UpdateCountCore = value; } }
        #endregion
        #endregion
        #region INTERFACE IBExtensionChildObject
        #region ExtensionParentObject { get; }
        /// <summary>
        /// This explicit implementation is reachable only through an IBExtensionChildObject
        /// reference, and it searches anew on every read.
        /// </summary>
        IBExtensionObject IBExtensionChildObject.ExtensionParentObject
        {
            get { return BExtensionControl.FindExtensionParentObject(this); }
        }
        #endregion
        #endregion
    }
}
