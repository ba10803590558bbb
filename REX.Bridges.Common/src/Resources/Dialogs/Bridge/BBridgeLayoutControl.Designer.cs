using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Dialogs.Road;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    partial class BBridgeLayoutControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBridgeLayoutControl));
            this._AbutmentsGroupPanel = new BGroupPanel();
            this._AbutmentsDataGridView = new BDataGridView();
            this._PiersGroupPanel = new BGroupPanel();
            this._PiersDataGridView = new BDataGridView();
            this._FlowLayoutPanel = new BFlowLayoutPanel();
            this._PiersAddButton = new BButton();
            this._PiersRemoveButton = new BButton();
            this._PiersClearButton = new BButton();
            this._PiersArrangeButton = new BButton();
            this._ViewRoad = new BViewRoad();
            this._SingleTabPanel = new BSingleTabPanel();
            this._SplitContainer = new System.Windows.Forms.SplitContainer();
            this._AbutmentsGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._AbutmentsDataGridView)).BeginInit();
            this._PiersGroupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PiersDataGridView)).BeginInit();
            this._FlowLayoutPanel.SuspendLayout();
            this._SingleTabPanel.SuspendLayout();
            this._SplitContainer.Panel1.SuspendLayout();
            this._SplitContainer.Panel2.SuspendLayout();
            this._SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // _AbutmentsGroupPanel
            // 
            this._AbutmentsGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this._AbutmentsGroupPanel.Controls.Add(this._AbutmentsDataGridView);
            resources.ApplyResources(this._AbutmentsGroupPanel, "_AbutmentsGroupPanel");
            this._AbutmentsGroupPanel.Name = "_AbutmentsGroupPanel";
            // 
            // _AbutmentsDataGridView
            // 
            this._AbutmentsDataGridView.AllowUserToAddRows = false;
            this._AbutmentsDataGridView.AllowUserToDeleteRows = false;
            this._AbutmentsDataGridView.AllowUserToOrderColumns = true;
            this._AbutmentsDataGridView.AllowUserToResizeColumns = false;
            this._AbutmentsDataGridView.AllowUserToResizeRows = false;
            this._AbutmentsDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._AbutmentsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._AbutmentsDataGridView, "_AbutmentsDataGridView");
            this._AbutmentsDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._AbutmentsDataGridView.Name = "_AbutmentsDataGridView";
            this._AbutmentsDataGridView.RowHeadersVisible = false;
            this._AbutmentsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._AbutmentsDataGridView.ShowCellErrors = false;
            // 
            // _PiersGroupPanel
            // 
            this._PiersGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this._PiersGroupPanel.Controls.Add(this._PiersDataGridView);
            this._PiersGroupPanel.Controls.Add(this._FlowLayoutPanel);
            resources.ApplyResources(this._PiersGroupPanel, "_PiersGroupPanel");
            this._PiersGroupPanel.Name = "_PiersGroupPanel";
            // 
            // _PiersDataGridView
            // 
            this._PiersDataGridView.AllowUserToAddRows = false;
            this._PiersDataGridView.AllowUserToDeleteRows = false;
            this._PiersDataGridView.AllowUserToOrderColumns = true;
            this._PiersDataGridView.AllowUserToResizeColumns = false;
            this._PiersDataGridView.AllowUserToResizeRows = false;
            this._PiersDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this._PiersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._PiersDataGridView, "_PiersDataGridView");
            this._PiersDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._PiersDataGridView.Name = "_PiersDataGridView";
            this._PiersDataGridView.RowHeadersVisible = false;
            this._PiersDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._PiersDataGridView.ShowCellErrors = false;
            // 
            // _FlowLayoutPanel
            // 
            this._FlowLayoutPanel.Controls.Add(this._PiersAddButton);
            this._FlowLayoutPanel.Controls.Add(this._PiersRemoveButton);
            this._FlowLayoutPanel.Controls.Add(this._PiersClearButton);
            this._FlowLayoutPanel.Controls.Add(this._PiersArrangeButton);
            resources.ApplyResources(this._FlowLayoutPanel, "_FlowLayoutPanel");
            this._FlowLayoutPanel.Name = "_FlowLayoutPanel";
            this._FlowLayoutPanel.TrimToMax = true;
            // 
            // _PiersAddButton
            // 
            resources.ApplyResources(this._PiersAddButton, "_PiersAddButton");
            this._PiersAddButton.Name = "_PiersAddButton";
            this._PiersAddButton.UseVisualStyleBackColor = true;
            this._PiersAddButton.Click += new System.EventHandler(this.OnPiersAddButtonClick);
            // 
            // _PiersRemoveButton
            // 
            resources.ApplyResources(this._PiersRemoveButton, "_PiersRemoveButton");
            this._PiersRemoveButton.Name = "_PiersRemoveButton";
            this._PiersRemoveButton.UseVisualStyleBackColor = true;
            this._PiersRemoveButton.Click += new System.EventHandler(this.OnPiersRemoveButtonClick);
            // 
            // _PiersClearButton
            // 
            resources.ApplyResources(this._PiersClearButton, "_PiersClearButton");
            this._PiersClearButton.Name = "_PiersClearButton";
            this._PiersClearButton.UseVisualStyleBackColor = true;
            this._PiersClearButton.Click += new System.EventHandler(this.OnPiersClearButtonClick);
            // 
            // _PiersArrangeButton
            // 
            resources.ApplyResources(this._PiersArrangeButton, "_PiersArrangeButton");
            this._PiersArrangeButton.Name = "_PiersArrangeButton";
            this._PiersArrangeButton.UseVisualStyleBackColor = true;
            this._PiersArrangeButton.Click += new System.EventHandler(this.OnPiersArrangeButtonClick);
            // 
            // _ViewRoad
            // 
            this._ViewRoad.BackColor = System.Drawing.SystemColors.Window;
            this._ViewRoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this._ViewRoad, "_ViewRoad");
            this._ViewRoad.Name = "_ViewRoad";
            this._ViewRoad.StationIsGray = true;
            this._ViewRoad.ThisExtension = null;
            // 
            // _SingleTabPanel
            // 
            this._SingleTabPanel.Controls.Add(this._PiersGroupPanel);
            this._SingleTabPanel.Controls.Add(this._AbutmentsGroupPanel);
            resources.ApplyResources(this._SingleTabPanel, "_SingleTabPanel");
            this._SingleTabPanel.Name = "_SingleTabPanel";
            this._SingleTabPanel.UseShadow = false;
            // 
            // _SplitContainer
            // 
            resources.ApplyResources(this._SplitContainer, "_SplitContainer");
            this._SplitContainer.Name = "_SplitContainer";
            this._SplitContainer.Panel1.Controls.Add(this._ViewRoad);
            this._SplitContainer.Panel2.Controls.Add(this._SingleTabPanel);
            // 
            // BBridgeLayoutControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._SplitContainer);
            this.Name = "BBridgeLayoutControl";
            this._AbutmentsGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._AbutmentsDataGridView)).EndInit();
            this._PiersGroupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PiersDataGridView)).EndInit();
            this._FlowLayoutPanel.ResumeLayout(false);
            this._SingleTabPanel.ResumeLayout(false);
            this._SplitContainer.Panel1.ResumeLayout(false);
            this._SplitContainer.Panel2.ResumeLayout(false);
            this._SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private BGroupPanel _AbutmentsGroupPanel;
        private BDataGridView _AbutmentsDataGridView;
        private BGroupPanel _PiersGroupPanel;
        private BDataGridView _PiersDataGridView;
        private BFlowLayoutPanel _FlowLayoutPanel;
        private BButton _PiersAddButton;
        private BButton _PiersRemoveButton;
        private BButton _PiersClearButton;
        private BButton _PiersArrangeButton;
        private BViewRoad _ViewRoad;
        private BSingleTabPanel _SingleTabPanel;
        private System.Windows.Forms.SplitContainer _SplitContainer;
    }
}
