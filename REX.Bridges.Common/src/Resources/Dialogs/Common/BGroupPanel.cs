/*
 * A panel drawn as a captioned group frame. It paints only the top line of a group-box border,
 * leaves a gap behind the caption, and lays out children inside its padding.
 */
using REX.Bridges.Common.Extension;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
	public class BGroupPanel : BPanel, IBExtensionControl
	{
		#region Constructors

		public BGroupPanel()
		{
		}

		/// <summary>
		/// Only this constructor turns on ResizeRedraw, so a panel built with it repaints its frame
		/// on every resize.
		/// </summary>
		public BGroupPanel(string text)
		{

			Text = text;
			ResizeRedraw = true;
		}

		#endregion Constructors

		#region Private Members

		private static readonly Padding BMargin = BDefaultValue.Forms.BGroupPanel.BMargin;

		private static readonly System.Drawing.Size BMaximumSize = BDefaultValue.Forms.BGroupPanel.BMaximumSize;

		private static readonly System.Drawing.Size BMinimumSize = BDefaultValue.Forms.BGroupPanel.BMinimumSize;

		private static readonly Padding BPadding = BDefaultValue.Forms.BGroupPanel.BPadding;

		private static readonly System.Drawing.Size BSize = BDefaultValue.Forms.BGroupPanel.BSize;

		#endregion Private Members

		#region OnRendering

		/// <summary>
		/// The caption's measured rectangle at (8, 1) is cut out of the clip, so the frame line
		/// leaves a gap behind the text. The frame rectangle reaches 50 pixels past the left, right
		/// and bottom edges. Within the control's clip, only its top line at y = 6 shows.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// Draw border 
			var fontSize = e.Graphics.MeasureString(Text, Font);

			var textLocation = new PointF(8, 1);
			var clipTextRect = new RectangleF(textLocation, fontSize);

			e.Graphics.SetClip(new Rectangle(Point.Empty, Size));
			e.Graphics.ExcludeClip(Rectangle.Ceiling(clipTextRect));
			var rect = new Rectangle(-50, 6, Width + 100, Height + 50);
			var boxState = Enabled ? GroupBoxState.Normal : GroupBoxState.Disabled;

			GroupBoxRenderer.DrawGroupBox(e.Graphics, rect, boxState);

			e.Graphics.ResetClip();

			// Draw text
			e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), textLocation);
		}

		#endregion OnRendering

		#region Properties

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

		/// <summary>
		/// Children are laid out in the client area minus padding, so Padding.Top sets how far
		/// below the caption line they start.
		/// </summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				return new Rectangle(
					Padding.Left,
					Padding.Top,
					ClientSize.Width - Padding.Horizontal,
					ClientSize.Height - Padding.Vertical);
			}
		}

		/// <summary>
		/// Makes Text visible in the property grid and in IntelliSense.
		/// </summary>
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}
		#endregion Properties
	}
}
