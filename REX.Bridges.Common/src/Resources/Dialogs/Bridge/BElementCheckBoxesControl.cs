/*
 * Wraps one "copy from first" check box in a flow-layout panel and exposes its checked, enabled
 * and visible states as panel properties. Both constructors run InitializeComponent. It builds the
 * check box and hooks its CheckedChanged to a handler that re-raises the change as the panel's own
 * event, so callers subscribe to the panel, not the child.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    using REX.Bridges.Common.Resources.Dialogs.Common;
    using REX.Bridges.Common.Resources.Strings;
    using REX.Bridges.Common.Extension;
    using REX.Foundation.Presentation;
    using System;
    using System.Windows.Forms;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class BElementCheckBoxesControl : BFlowLayoutPanel
    {
        #region Fields

        private CheckBox _CopyFromFirstCheckBoxCore;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public BElementCheckBoxesControl()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public BElementCheckBoxesControl(BExtension extension)
        : base(extension)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Layout stays suspended while the child is configured and added. ResumeLayout(false) ends
        /// the suspension without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            _CopyFromFirstCheckBoxCore = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // _CopyFromFirstCheckBoxCore
            // 
            this._CopyFromFirstCheckBoxCore.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._CopyFromFirstCheckBoxCore.CheckedChanged += new System.EventHandler(this.OnCopyFromFirstCheckBoxCheckedChanged);
            this._CopyFromFirstCheckBoxCore.Name = "_CopyFromFirstCheckBoxCore";
            this._CopyFromFirstCheckBoxCore.Text = BElementControls.BElementCheckBoxesControl_CopyFromFirstCheckBox;
            this._CopyFromFirstCheckBoxCore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // this
            // 
            this.Controls.Add(this._CopyFromFirstCheckBoxCore);
            this.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.TrimToMax = true;
            this.ResumeLayout(false);
        }

        #endregion

        #region Behaviors

        #region Events

        public virtual event EventHandler CopyFromFirstCheckBoxCheckedChanged;

        /// <summary>
        /// The check box's sender is dropped, so subscribers receive the panel itself and
        /// EventArgs.Empty. Reading the delegate once into a local means an unsubscribe between the
        /// null check and the call cannot null it.
        /// </summary>
        protected virtual void OnCopyFromFirstCheckBoxCheckedChanged(
            object sender,
            EventArgs e)
        {
            // Get a strong reference to the event handler
            EventHandler handler = this.CopyFromFirstCheckBoxCheckedChanged;
            // Call the event handler
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Rendering

        /// <summary>
        /// The base call runs first, so VisibleChanged subscribers hear of the change before
        /// StretchControls. StretchControls runs only when the panel becomes visible, not when it
        /// hides.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            //-----------------
            if (this.Visible)
                this.StretchControls();
        }

        #endregion

        #endregion

        #region Properties

        protected virtual CheckBox CopyFromFirstCheckBoxCore
        {
            get { return _CopyFromFirstCheckBoxCore; }
        }

        /// <summary>
        /// This property is kept out of the property grid and never written by the designer, so it
        /// is set only at run time. Assigning a different value also raises
        /// CopyFromFirstCheckBoxCheckedChanged, because CheckedChanged fires on programmatic
        /// changes too.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool CopyFromFirstChecked
        {
            get { return this.CopyFromFirstCheckBoxCore.Checked; }
            set { this.CopyFromFirstCheckBoxCore.Checked = value; }
        }

        [System.ComponentModel.DefaultValue(true)]
        public virtual bool CopyFromFirstEnabled
        {
            get { return this.CopyFromFirstCheckBoxCore.Enabled; }
            set { this.CopyFromFirstCheckBoxCore.Enabled = value; }
        }

        /// <summary>
        /// The designer writes this only when it is false. Reading it gives false while the panel
        /// is hidden, even after true was set, because a WinForms Visible getter also reflects the
        /// parents.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public virtual bool CopyFromFirstVisible
        {
            get { return this.CopyFromFirstCheckBoxCore.Visible; }
            set { this.CopyFromFirstCheckBoxCore.Visible = value; }
        }

        #endregion
    }
}
