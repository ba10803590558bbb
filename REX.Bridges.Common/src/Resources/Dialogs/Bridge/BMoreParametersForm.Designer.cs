using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Dialogs.Road;
using System.Windows.Forms;
using REX.Bridges.Common.Resources.Dialogs.Bridge;
namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{

	partial class BMoreParametersForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			_Panel = new REX.Bridges.Common.Resources.Dialogs.Common.BPanel();
			_SingleTabPanel = new REX.Bridges.Common.Resources.Dialogs.Common.BSingleTabPanel();
			_SplitPanel = new REX.Bridges.Common.Resources.Dialogs.Common.BSplitPanel();
			_LeftTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			_FamilyTypeControlCore = new REX.Bridges.Common.Resources.Dialogs.Bridge.BFamilyTypeControl();
			_MoreParametersControlCore = new REX.Bridges.Common.Resources.Dialogs.Bridge.BMoreParametersControl();
			_RightTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			_FamilyImageControlCore = new REX.Bridges.Common.Resources.Dialogs.Bridge.BElementFamilyImageControl();
			_FlowLayoutPanel = new REX.Bridges.Common.Resources.Dialogs.Common.BFlowLayoutPanel();
			_CloseButton = new REX.Bridges.Common.Resources.Dialogs.Common.BButton();
			_Panel.SuspendLayout();
			_SingleTabPanel.SuspendLayout();
			_SplitPanel.Panel1.SuspendLayout();
			_SplitPanel.Panel2.SuspendLayout();
			_SplitPanel.SuspendLayout();
			_LeftTableLayoutPanel.SuspendLayout();
			_RightTableLayoutPanel.SuspendLayout();
			_FlowLayoutPanel.SuspendLayout();
			SuspendLayout();
			// 
			// _Panel
			// 
			this._Panel.Controls.Add(_SingleTabPanel);
			this._Panel.Dock = DockStyle.Fill;
			this._Panel.Extension = null;
			this._Panel.Location = new System.Drawing.Point(0, 0);
			this._Panel.Name = "_Panel";
			this._Panel.Padding = new Padding(3);
			this._Panel.Size = new System.Drawing.Size(594, 366);
			this._Panel.TabIndex = 0;
			// 
			// _SingleTabPanel
			// 
			this._SingleTabPanel.Controls.Add(_SplitPanel);
			this._SingleTabPanel.Dock = DockStyle.Fill;
			this._SingleTabPanel.Extension = null;
			this._SingleTabPanel.Location = new System.Drawing.Point(3, 3);
			this._SingleTabPanel.Name = "_SingleTabPanel";
			this._SingleTabPanel.Size = new System.Drawing.Size(588, 360);
			this._SingleTabPanel.TabIndex = 0;
			this._SingleTabPanel.UseShadow = false;
			// 
			// _SplitPanel
			// 
			this._SplitPanel.Extension = null;
			this._SplitPanel.Location = new System.Drawing.Point(9, 9);
			this._SplitPanel.Name = "_SplitPanel";
			// 
			// _SplitPanel.Panel1
			// 
			this._SplitPanel.Panel1.Controls.Add(_LeftTableLayoutPanel);
			// 
			// _SplitPanel.Panel2
			// 
			this._SplitPanel.Panel2.Controls.Add(_RightTableLayoutPanel);
			this._SplitPanel.Size = new System.Drawing.Size(568, 340);
			this._SplitPanel.SplitterDistance = 188;
			this._SplitPanel.TabIndex = 1;
			// 
			// _LeftTableLayoutPanel
			// 
			this._LeftTableLayoutPanel.ColumnCount = 1;
			this._LeftTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
			this._LeftTableLayoutPanel.Controls.Add(this._FamilyTypeControlCore, 0, 2);
			this._LeftTableLayoutPanel.Controls.Add(this._MoreParametersControlCore, 0, 3);
			this._LeftTableLayoutPanel.Dock = DockStyle.Fill;
			this._LeftTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._LeftTableLayoutPanel.Name = "_LeftTableLayoutPanel";
			this._LeftTableLayoutPanel.RowCount = 5;
			this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));
			this._LeftTableLayoutPanel.RowStyles.Add(new RowStyle());
			this._LeftTableLayoutPanel.Size = new System.Drawing.Size(188, 340);
			this._LeftTableLayoutPanel.TabIndex = 0;
			// 
			// _FamilyTypeControlCore
			// 
			this._FamilyTypeControlCore.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this._FamilyTypeControlCore.Element = null;
			this._FamilyTypeControlCore.Extension = null;
			this._FamilyTypeControlCore.Location = new System.Drawing.Point(3, 3);
			this._FamilyTypeControlCore.Name = "_FamilyTypeControlCore";
			this._FamilyTypeControlCore.Size = new System.Drawing.Size(182, 54);
			this._FamilyTypeControlCore.TabIndex = 2;
			this._FamilyTypeControlCore.ThisExtension = null;
			// 
			// _MoreParametersControlCore
			// 
			this._MoreParametersControlCore.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) 
						| AnchorStyles.Left) 
						| AnchorStyles.Right));
			this._MoreParametersControlCore.Element = null;
			this._MoreParametersControlCore.Extension = null;
			this._MoreParametersControlCore.Location = new System.Drawing.Point(3, 63);
			this._MoreParametersControlCore.Name = "_MoreParametersControlCore";
			this._MoreParametersControlCore.Size = new System.Drawing.Size(182, 0);
			this._MoreParametersControlCore.TabIndex = 3;
			// 
			// _RightTableLayoutPanel
			// 
			this._RightTableLayoutPanel.ColumnCount = 1;
			this._RightTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
			this._RightTableLayoutPanel.Controls.Add(this._FamilyImageControlCore, 0, 0);
			this._RightTableLayoutPanel.Dock = DockStyle.Fill;
			this._RightTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._RightTableLayoutPanel.Name = "_RightTableLayoutPanel";
			this._RightTableLayoutPanel.RowCount = 1;
			this._RightTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));
			this._RightTableLayoutPanel.Size = new System.Drawing.Size(376, 340);
			this._RightTableLayoutPanel.TabIndex = 0;
			// 
			// _FamilyImageControlCore
			// 
			this._FamilyImageControlCore.BackColor = System.Drawing.Color.White;
			this._FamilyImageControlCore.BorderColor = System.Drawing.Color.Black;
			this._FamilyImageControlCore.Dock = DockStyle.Fill;
			this._FamilyImageControlCore.Element = null;
			this._FamilyImageControlCore.Extension = null;
			this._FamilyImageControlCore.Image = null;
			this._FamilyImageControlCore.Location = new System.Drawing.Point(3, 3);
			this._FamilyImageControlCore.Name = "_FamilyImageControlCore";
			this._FamilyImageControlCore.Size = new System.Drawing.Size(370, 334);
			this._FamilyImageControlCore.TabIndex = 0;
			// 
			// _FlowLayoutPanel
			// 
			this._FlowLayoutPanel.Controls.Add(_CloseButton);
			this._FlowLayoutPanel.Dock = DockStyle.Bottom;
			this._FlowLayoutPanel.Extension = null;
			this._FlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
			this._FlowLayoutPanel.Location = new System.Drawing.Point(0, 360);
			this._FlowLayoutPanel.Name = "_FlowLayoutPanel";
			this._FlowLayoutPanel.Padding = new Padding(6, 6, 6, 9);
			this._FlowLayoutPanel.Size = new System.Drawing.Size(594, 35);
			this._FlowLayoutPanel.TabIndex = 0;
			// 
			// _CloseButton
			// 
			this._CloseButton.Location = new System.Drawing.Point(516, 3);
			this._CloseButton.Name = "_CloseButton";
			this._CloseButton.Size = new System.Drawing.Size(75, 23);
			this._CloseButton.TabIndex = 0;
			this._CloseButton.UseVisualStyleBackColor = true;
			this._CloseButton.Click += new System.EventHandler(this.OnCloseButtonClick);
			// 
			// BMoreParametersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 395);
			this.Controls.Add(_Panel);
			this.Controls.Add(_FlowLayoutPanel);
			this.Name = "BMoreParametersForm";
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.Text = "BMoreParametersForm";
			_Panel.ResumeLayout(false);
			_SingleTabPanel.ResumeLayout(false);
			_SplitPanel.Panel1.ResumeLayout(false);
			_SplitPanel.Panel2.ResumeLayout(false);
			_SplitPanel.ResumeLayout(false);
			_LeftTableLayoutPanel.ResumeLayout(false);
			_RightTableLayoutPanel.ResumeLayout(false);
			_FlowLayoutPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion // Windows Form Designer generated code

		private TableLayoutPanel _LeftTableLayoutPanel;
		private TableLayoutPanel _RightTableLayoutPanel;
		private BPanel _Panel;
		private BFlowLayoutPanel _FlowLayoutPanel;
		private BSplitPanel _SplitPanel;
		private BSingleTabPanel _SingleTabPanel;
		private BButton _CloseButton;
	}

}// end of REX.Bridges.Common.Resources.Dialogs.Bridge namespace
