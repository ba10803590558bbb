/*
 * Builds a dialog shell with a contents panel that fills the form and a button strip docked along
 * the bottom, whose buttons flow right to left. Both constructors call InitializeControl to create
 * and dock the two panels. OnLoad stretches the strip's buttons once the base form has loaded.
 */
using System;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BCommonForm : BExtensionForm
	{
		private BFlowLayoutPanel _ButtonsFlowLayoutPanel;

		private BSingleTabPanel _ContentsPanel;

		public virtual BFlowLayoutPanel ButtonsFlowLayoutPanel
		{
			get
			{
				return this._ButtonsFlowLayoutPanel;
			}
		}

		public virtual BSingleTabPanel ContentsPanel
		{
			get
			{
				return this._ContentsPanel;
			}
		}

		public BCommonForm()
		{
			this.InitializeControl();
		}

		public BCommonForm(REX.Bridges.Common.Extension.BExtension extension) : base(extension)
		{
			this.InitializeControl();
		}

		private void InitializeControl()
		{
			this._ButtonsFlowLayoutPanel = new BFlowLayoutPanel();
			this._ContentsPanel = new BSingleTabPanel();
			base.SuspendLayout();
			this._ButtonsFlowLayoutPanel.Dock = DockStyle.Bottom;
			this._ButtonsFlowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
			this._ButtonsFlowLayoutPanel.Name = "ButtonsFlowLayoutPanel";
			this._ButtonsFlowLayoutPanel.Padding = new Padding(6);
			this._ButtonsFlowLayoutPanel.TrimToMax = true;
			this._ContentsPanel.Dock = DockStyle.Fill;
			this._ContentsPanel.Name = "ContentsPanel";
			this._ContentsPanel.UseShadow = false;
			// The contents panel is added first, so the button strip, added later, is docked first
			// and takes the bottom edge. The fill panel then gets only the space that is left.
			base.Controls.Add(this._ContentsPanel);
			base.Controls.Add(this._ButtonsFlowLayoutPanel);
			base.Padding = new Padding(3);
			base.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// This runs after base.OnLoad has raised Load, so buttons added by Load handlers are
			// already in the strip when it is stretched.
			this.ButtonsFlowLayoutPanel.StretchControls();
		}
	}
}
