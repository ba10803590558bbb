/*
 * Shows a button docked at the top above a read-only, scrolling text box that fills the rest. A
 * click recalculates and validates the extension's current bridge, then writes "Valid" or "Not
 * valid" followed by the bridge's element messages.
 */
using System;
using System.Windows.Forms;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Application
{
    /// <summary>
    /// Debug panel: calculates and validates the extension's bridge on demand and lists the
    /// validation messages.
    /// </summary>
    public class BridgeTesterControl : UserControl
    {
        private readonly BExtension _Extension;
        private readonly Button _ValidateButton;
        private readonly TextBox _MessagesTextBox;

        public BridgeTesterControl(BExtension extension)
        {
            _Extension = extension;

            _ValidateButton = new Button { Text = "Calculate and validate", Dock = DockStyle.Top };
            _ValidateButton.Click += OnValidateButtonClick;
            _MessagesTextBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

            // Docking is laid out from the last-added control back, so the button takes the top
            // strip first and the text box fills whatever remains.
            Controls.Add(_MessagesTextBox);
            Controls.Add(_ValidateButton);
        }

        public virtual BExtension Extension
        {
            get { return _Extension; }
        }

        protected virtual void OnValidateButtonClick(object sender, EventArgs e)
        {
            var bridge = _Extension.Bridge;
            // Without a bridge the box is just cleared.
            if (bridge == null)
            {
                _MessagesTextBox.Text = string.Empty;
                return;
            }
            // Calculating first means validation runs on the just-calculated bridge.
            bridge.CalculateBridge();
            bool valid = bridge.ValidateBridge();
            _MessagesTextBox.Text = (valid ? "Valid" : "Not valid") + Environment.NewLine + bridge.ElementMessages.DumpInformation();
        }
    }
}
