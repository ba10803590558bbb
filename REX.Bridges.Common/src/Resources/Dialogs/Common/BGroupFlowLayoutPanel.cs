/*
 * Draws a flow layout panel as a group box, with its Text as the caption, and takes its default
 * sizes and spacing from BDefaultValue. The caption is cut out of the frame's top line during
 * background painting. Child layout uses the client area minus padding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BGroupFlowLayoutPanel : BFlowLayoutPanel, IBExtensionControl
	{
		private static readonly Padding BMargin = BDefaultValue.Forms.BGroupFlowLayoutPanel.BMargin;
		private static readonly Size BMaximumSize = BDefaultValue.Forms.BGroupFlowLayoutPanel.BMaximumSize;
		private static readonly Size BMinimumSize = BDefaultValue.Forms.BGroupFlowLayoutPanel.BMinimumSize;
		private static readonly Padding BPadding = BDefaultValue.Forms.BGroupFlowLayoutPanel.BPadding;
		private static readonly Size BSize = BDefaultValue.Forms.BGroupFlowLayoutPanel.BSize;

		protected override Padding DefaultMargin
		{
			get
			{
				return BGroupFlowLayoutPanel.BMargin;
			}
		}

		protected override Size DefaultMaximumSize
		{
			get
			{
				return BGroupFlowLayoutPanel.BMaximumSize;
			}
		}

		protected override Size DefaultMinimumSize
		{
			get
			{
				return BGroupFlowLayoutPanel.BMinimumSize;
			}
		}

		protected override Padding DefaultPadding
		{
			get
			{
				return BGroupFlowLayoutPanel.BPadding;
			}
		}

		protected override Size DefaultSize
		{
			get
			{
				return BGroupFlowLayoutPanel.BSize;
			}
		}

		public override System.Drawing.Rectangle DisplayRectangle
		{
			get
			{
				// Every side of the layout area is inset by Padding alone, inside the client size.
				return new System.Drawing.Rectangle(base.Padding.Left, base.Padding.Top, base.ClientSize.Width - base.Padding.Horizontal, base.ClientSize.Height - base.Padding.Vertical);
			}
		}

		/// <summary>
		/// Text is shown in the designer so it can be set as the caption.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		public BGroupFlowLayoutPanel()
		{
		}

		/// <summary>
		/// Only this constructor switches to top-down flow and turns on redraw on resize.
		/// </summary>
		public BGroupFlowLayoutPanel(string text)
		{
			this.Text = text;
			base.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			base.ResizeRedraw = true;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			SizeF sizeF = e.Graphics.MeasureString(this.Text, this.Font);
			PointF pointF = new PointF(8f, 1f);
			RectangleF rect = new RectangleF(pointF, sizeF);
			// The caption rectangle at (8,1) is excluded from the clip so the frame line stops
			// behind the text.
			e.Graphics.SetClip(new Rectangle(Point.Empty, this.Size));
			e.Graphics.ExcludeClip(System.Drawing.Rectangle.Ceiling(rect));
			// The frame extends 50 px past the left, right and bottom edges, for example from
			// x=-50 to Width+50. Since those edges fall outside the clip, only the top line at y=6
			// shows.
			Rectangle bounds = new Rectangle(-50, 6, base.Width + 100, base.Height + 50);
			GroupBoxState state = (this.Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled);
			GroupBoxRenderer.DrawGroupBox(e.Graphics, bounds, state);
			e.Graphics.ResetClip();
			e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), pointF);
		}
	}
}
