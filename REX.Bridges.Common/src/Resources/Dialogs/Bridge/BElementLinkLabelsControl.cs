/*
 * Wraps one "more parameters" link label in a flow-layout panel, with its enabled and visible
 * states as panel properties. Both constructors build the label in InitializeComponent and hook
 * its Click to a handler that re-raises the click as the panel's own event. Each time the panel
 * becomes visible, it calls StretchControls.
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
    public class BElementLinkLabelsControl : BFlowLayoutPanel
    {
        #region Fields

        private LinkLabel _MoreParametersLinkLabelCore;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public BElementLinkLabelsControl()
        {
            this.InitializeComponent();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public BElementLinkLabelsControl(BExtension extension)
        : base(extension)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only Click is hooked here, so subscribers hear of any mouse click on the label, not the
        /// LinkClicked event. Layout stays suspended until the child is added, and no layout pass
        /// is forced on resume.
        /// </summary>
        private void InitializeComponent()
        {
            _MoreParametersLinkLabelCore = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // _MoreParametersLinkLabelCore
            // 
            this._MoreParametersLinkLabelCore.Click += new System.EventHandler(this.OnMoreParametersLinkLabelClick);
            this._MoreParametersLinkLabelCore.Name = "_MoreParametersLinkLabelCore";
            this._MoreParametersLinkLabelCore.Text = BElementControls.BElementLinkLabelsControl_MoreParametersLinkLabel;
            this._MoreParametersLinkLabelCore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // this
            // 
            this.Controls.Add(this._MoreParametersLinkLabelCore);
            this.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
            this.TrimToMax = true;
            this.ResumeLayout(false);
        }

        #endregion

        #region Behaviors

        #region Events

        public virtual event EventHandler MoreParametersLinkLabelClick;

        /// <summary>
        /// Subscribers receive the panel as sender and EventArgs.Empty rather than the label and
        /// its arguments. The local copy guards against an unsubscribe between the null check and
        /// the call.
        /// </summary>
        protected virtual void OnMoreParametersLinkLabelClick(
            object sender,
            EventArgs e)
        {
            // Get a strong reference to the event handler
            EventHandler handler = this.MoreParametersLinkLabelClick;
            // Call the event handler
            handler?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Rendering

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

        protected virtual LinkLabel MoreParametersLinkLabelCore
        {
            get { return _MoreParametersLinkLabelCore; }
        }

        /// <summary>
        /// The designer writes this only when it is false. A disabled label ignores clicks, so
        /// MoreParametersLinkLabelClick is not raised.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public virtual bool MoreParametersLinkLabelEnabled
        {
            get { return this.MoreParametersLinkLabelCore.Enabled; }
            set { this.MoreParametersLinkLabelCore.Enabled = value; }
        }

        /// <summary>
        /// Reading this gives false while the panel itself is hidden, even after true was set,
        /// because the label's Visible getter reflects its parents.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public virtual bool MoreParametersLinkLabelVisible
        {
            get { return this.MoreParametersLinkLabelCore.Visible; }
            set { this.MoreParametersLinkLabelCore.Visible = value; }
        }

        #endregion
    }
}
