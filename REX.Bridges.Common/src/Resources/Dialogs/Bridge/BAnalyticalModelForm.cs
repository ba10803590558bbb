/*
 * Dialog window that hosts a BAnalyticalModelControl filling its client area and bound to the same
 * extension. Only the extension constructor adds the control; the parameterless one leaves the
 * form empty.
 */
using System.ComponentModel;
using System.Windows.Forms;


using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Resources.Strings;


namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <exclude/>
    public class BAnalyticalModelForm : BExtensionForm
    {
        #region Declaration
        /// <summary>
        /// Created in InitializeControl; the control takes its coordinate tooltip from this form's
        /// ToolTip.
        /// </summary>
        private BAnalyticalModelControl _AnalyticalModelControl;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Create a new instance of a <c>BAnalyticalModelForm</c>.
        /// </summary>
        public BAnalyticalModelForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create a new instance of a <c>BAnalyticalModelForm</c>.
        /// </summary>
        /// <param name="extension">The current extension instance.</param>
        public BAnalyticalModelForm(BExtension extension)
            : base(extension)
        {
            InitializeComponent();
            // The control is built after InitializeComponent and needs the extension to reach the
            // bridge and unit formatting.
            InitializeControl();
        }
        #endregion

        #region Elements
        private void InitializeControl()
        {
            this._AnalyticalModelControl = new BAnalyticalModelControl(this.Extension);
            // Fill docking makes the control follow the form's size, and each resize repaints the
            // model at the new scale.
            this._AnalyticalModelControl.Dock = DockStyle.Fill;           
            this._AnalyticalModelControl.Name = "_AnalyticalModelControl";            
            this.Controls.Add(this._AnalyticalModelControl);

        }
        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BAnalyticalModelForm));
            this.SuspendLayout();
            // 
            // BAnalyticalModelForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BAnalyticalModelForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
