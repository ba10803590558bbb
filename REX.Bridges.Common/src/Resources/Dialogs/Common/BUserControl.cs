/*
 * Base user control that adds nested redraw suspension, layout defaults taken from BDefaultValue,
 * and access to REX framework objects. BeginUpdate and EndUpdate keep a counter: redrawing is
 * suspended through BUser32 on the first BeginUpdate and resumed when the matching EndUpdate
 * brings the count back to zero. Extension is found lazily from the control tree unless one is
 * given to the constructor. ThisApplication, ThisContext and ThisExtension all read through it.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    using REX.Common;
    using Autodesk.REX.Framework;
    using REX.Bridges.Common.Extension;
    using REX.Bridges.Common.Native;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BUserControl : UserControl, IBExtensionControl
    {
        #region Fields

        private BExtension _Extension;

        private int _UpdateCountCore;
        #endregion Fields
        #region Fields1

        /// <summary>
        /// Read once when the class is initialized and returned by the Default* overrides below.
        /// </summary>
        private static readonly Padding BMargin = BDefaultValue.Forms.BUserControl.BMargin;
        private static readonly System.Drawing.Size BMaximumSize = BDefaultValue.Forms.BUserControl.BMaximumSize;
        private static readonly System.Drawing.Size BMinimumSize = BDefaultValue.Forms.BUserControl.BMinimumSize;
        private static readonly Padding BPadding = BDefaultValue.Forms.BUserControl.BPadding;
        private static readonly System.Drawing.Size BSize = BDefaultValue.Forms.BUserControl.BSize;
        #endregion Fields1
        #region Contructors

        public BUserControl()
            : base()
        {
        }

        /// <summary>
        /// Assigns the field directly, so OnExtensionChanged is not raised for this initial value.
        /// </summary>
        public BUserControl(BExtension extension)
            : base()
        {
            this._Extension = extension;
        }
        #endregion Contructors
        #region Methods

        public virtual void BeginUpdate()
        {
            // Without a window handle nothing is counted, so the matching EndUpdate returns false
            // and does not refresh.
            if (this.IsHandleCreated)
            {
                if (this.UpdateCountCore == 0)
                {
                    BUser32.BeginUpdate(this);
                }

                this.UpdateCountCore++;
            }
        }

        public virtual bool EndUpdate(bool refresh)
        {
            // An EndUpdate without a matching counted BeginUpdate returns false and leaves the
            // count at zero.
            if (this.UpdateCountCore <= 0)
            {
                return false;
            }

            this.UpdateCountCore--;

            // Example: two BeginUpdate calls give a count of 2. The first EndUpdate only drops it
            // to 1, and the second resumes drawing and refreshes when refresh is true.
            if (this.UpdateCountCore == 0)
            {
                BUser32.EndUpdate(this);

                if (refresh)
                {
                    this.Refresh();
                }
            }

            return true;
        }

        public virtual bool EndUpdate()
        {
            return this.EndUpdate(true);
        }

        #endregion Methods
        #region Methods1

        /// <summary>
        /// Hook raised by the Extension setter only when the value actually changes.
        /// </summary>
        protected virtual void OnExtensionChanged()
        {
        }
        #endregion Methods1
        #region Overrides

        protected override Padding DefaultMargin
        {
            get { return BMargin; }
        }

        protected override System.Drawing.Size DefaultMaximumSize
        {
            get { return BMaximumSize; }
        }

        protected override System.Drawing.Size DefaultMinimumSize
        {
            get { return BMinimumSize; }
        }

        protected override Padding DefaultPadding
        {
            get { return BPadding; }
        }

        protected override System.Drawing.Size DefaultSize
        {
            get { return BSize; }
        }
        #endregion Overrides
        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual BExtension Extension
        {
            get
            {
                // The looked-up extension is stored through the setter, so OnExtensionChanged
                // fires. A null result is looked up again on the next read.
                if (this._Extension == null)
                {
                    this.Extension = BExtensionControl.FindExtension(this);
                }

                return this._Extension;
            }

            set
            {
                if (this._Extension != value)
                {
                    this._Extension = value;

                    this.OnExtensionChanged();
                }
            }
        }

        [Browsable(false)]
        public virtual IBExtensionObject ExtensionParentObject
        {
            // Looked up again on every read and never cached.
            get { return BExtensionControl.FindExtensionParentObject(this); }
        }

        [Browsable(false)]
        public virtual REXApplication ThisApplication
        {
            // Requires a resolvable Extension. A null one fails here, and the same holds for
            // ThisContext.
            get { return this.Extension.ThisApplication; }
        }

        [Browsable(false)]
        public virtual REXContext ThisContext
        {
            get { return this.Extension.ThisContext; }
        }

        [Browsable(false)]
        public virtual REXExtension ThisExtension
        {
            get { return this.Extension; }
        }

        protected virtual int UpdateCountCore
        {
            get { return _UpdateCountCore; }
            set { _UpdateCountCore = value; }
        }

        /// <summary>
        /// These attributes make Text visible in the designer and in IntelliSense. Get and set
        /// simply pass through to the base.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion Properties
    }
}
