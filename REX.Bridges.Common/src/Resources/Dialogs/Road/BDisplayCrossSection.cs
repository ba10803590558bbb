/*
 * Draws a two-sided road cross-section with its dimensions in a control that does its own
 * painting. SetDataCrossSection stores the two widths, the two slopes and an offset, turns them
 * into pixel lengths and a crown point using the current layout fields, then invalidates. OnPaint
 * draws the two slope segments with their percent labels, the width dimensions below them and,
 * when it is non-zero, the offset. Resize recomputes the layout fields and then re-runs
 * SetDataCrossSection with the stored data, because pixel values depend on the layout. Pens and
 * the font live as long as the control and are released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Road
{
	public class BDisplayCrossSection : BExtensionControl
	{
		public BDisplayCrossSection()
		{
			this.InitializeComponent();
			if (!base.DesignMode)
			{
				this.DoubleBuffered = true;
			}
			base.SetStyle(ControlStyles.UserPaint, true);
			this.Resize += this.Form1_Resize;
			// Layout fields are derived here from the initial client size, and Resize recomputes
			// them. Pixel data is only rebuilt by SetDataCrossSection, which Resize also calls
			// with the current data.
			this.screenSize = base.ClientRectangle.Size;
			this.padding = new Point(20, 20);
			this.screenW = this.screenSize.Width - 2 * this.padding.X;
			this.pointBaseDim = new Point(this.padding.X, this.screenSize.Height - 3 * this.padding.Y);
			AdjustableArrowCap adjustableArrowCap = new AdjustableArrowCap(6f, 6f, false);
			this.penDimension = new Pen(Color.Black, 1f);
			this.penDimension.CustomStartCap = adjustableArrowCap;
			this.penDimension.CustomEndCap = adjustableArrowCap;

			AdjustableArrowCap adjustableArrowCapOneArrow = new AdjustableArrowCap(6f, 6f, false);
			this.penDimensionOneArrow = new Pen(Color.Black, 1f);
			this.penDimensionOneArrow.CustomStartCap = adjustableArrowCapOneArrow;
			
			this.penNormalLine = new Pen(Color.Black, 1f);
			this.penBoldLine = new Pen(Color.Blue, 3f);
			this.font = new Font("Microsoft Sans Serif", 8f);
			// Starts with two widths of 10 and flat slopes, so the first paint has a non-zero
			// total width to scale by.
			this.SetDataCrossSection(10.0, 10.0, 0.0, 0.0, 0.0);
		}

		private string GetString(double value)
		{
			// Width labels go through the unit formatter of the extension, while the offset label
			// uses plain N0 and slope labels use percent text.
			return this.Extension.UnitsBridge.FormatLength(value);
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			this.screenSize = base.ClientRectangle.Size;
			// After any resize the padding is (10, 18), not the (20, 20) set in the constructor,
			// so the layout shifts once the control is first resized.
			this.padding = new Point(10, 18);
			this.screenW = this.screenSize.Width - 2 * this.padding.X;
			this.pointBaseDim = new Point(this.padding.X, this.screenSize.Height - 3 * this.padding.Y);
			this.SetDataCrossSection(this.dataW1, this.dataW2, this.dataS1, this.dataS2, this.dataOffSet);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!base.DesignMode)
			{
				Graphics graphics = e.Graphics;
				// A positive slope adds to Y, so that edge is drawn below the crown point on
				// screen. The left edge lies screenW1 to the left of the crown and the right edge
				// lies screenW2 to the right.
				Point pointLeft = new Point(this.pointPG.X - this.screenW1, this.pointPG.Y + this.screenS1);
				Point pointRight = new Point(this.pointPG.X + this.screenW2, this.pointPG.Y + this.screenS2);
				graphics.DrawLine(this.penBoldLine, pointLeft, this.pointPG);
				graphics.DrawLine(this.penBoldLine, this.pointPG, pointRight);
				graphics.DrawEllipse(this.penBoldLine, this.pointPG.X - 2, this.pointPG.Y - 3, 4, 4);
				graphics.DrawEllipse(this.penBoldLine, pointLeft.X - 2, pointLeft.Y - 2, 4, 4);
				graphics.DrawEllipse(this.penBoldLine, pointRight.X - 2, pointRight.Y - 2, 4, 4);
				this.drawSlope(this.dataS1, pointLeft, this.pointPG, e.Graphics);
				this.drawSlope(this.dataS2, this.pointPG, pointRight, e.Graphics);

				//CROSS SLOPE SIGN
				AdjustableArrowCap adjustableArrowCapFrame = new AdjustableArrowCap(4f, 5f, true);
				Pen penCenter = new Pen(Color.Red, 2f);
				graphics.DrawLine(penCenter, this.pointPG.X, this.pointPG.Y, this.pointPG.X, this.pointPG.Y + 6);
				penCenter.CustomEndCap = adjustableArrowCapFrame;
				Point pointFrom = new Point(this.pointPG.X, this.pointPG.Y - 4);
				Point point2_1 = new Point(this.pointPG.X + 4, this.pointPG.Y - 13);
				Point pointTo = new Point(this.pointPG.X + 10, this.pointPG.Y - 21);
				Point point4 = new Point(this.pointPG.X + 15, this.pointPG.Y - 25);
				Point[] points = new Point[] { pointFrom, point2_1, pointTo, point4 };
				graphics.DrawCurve(penCenter, points, 0f);
				penCenter.Dispose();
				adjustableArrowCapFrame.Dispose();

				 //Dimensions
				this.DrawDimension(this.dataW1, this.pointBaseDim.X, this.pointBaseDim.X + this.screenW1, this.pointBaseDim.Y + this.padding.Y, graphics);
				this.DrawDimension(this.dataW2, this.pointBaseDim.X + this.screenW1, this.pointBaseDim.X + this.screenW, this.pointBaseDim.Y + this.padding.Y, graphics);
				this.DrawDimension(this.dataW, this.pointBaseDim.X, this.pointBaseDim.X + this.screenW, this.pointBaseDim.Y + 2 * this.padding.Y, graphics);

				//LIMIT LINE
				graphics.DrawLine(this.penNormalLine, this.pointBaseDim.X, this.pointBaseDim.Y, this.pointBaseDim.X, this.pointBaseDim.Y + 2 * this.padding.Y + 5);
				graphics.DrawLine(this.penNormalLine, this.pointBaseDim.X + this.screenW, this.pointBaseDim.Y, this.pointBaseDim.X + this.screenW, this.pointBaseDim.Y + 2 * this.padding.Y + 5);
				graphics.DrawLine(this.penNormalLine, this.pointBaseDim.X + this.screenW1, this.pointBaseDim.Y, this.pointBaseDim.X + this.screenW1, this.pointBaseDim.Y + this.padding.Y + 5);

				//OFFSET
				if (this.dataOffSet != 0.0)
				{
					graphics.DrawEllipse(this.penBoldLine, this.pointPG.X - this.screenOffSet - 2, this.pointPG.Y - 2, 4, 4);
					// screenSup is zero or negative, so this places the offset dimension level
					// with the highest edge. Example: S1 = 2, S2 = -3 at scale 4 gives screenSup
					// -12 and screenSdown 8, so the line sits at base Y - 26.
					int dimensionY = this.pointBaseDim.Y - this.moveY + this.screenSup - this.screenSdown;
					graphics.DrawLine(this.penNormalLine, this.pointPG.X, this.pointPG.Y, this.pointPG.X, dimensionY - 5);
					graphics.DrawLine(this.penNormalLine, this.pointPG.X - this.screenOffSet, this.pointPG.Y, this.pointPG.X - this.screenOffSet, dimensionY - 5);
					graphics.DrawLine(this.penDimension, this.pointPG.X, dimensionY, this.pointPG.X - this.screenOffSet, dimensionY);
					string text = this.dataOffSet.ToString("N0");
					Size size = TextRenderer.MeasureText(text, this.font);
					graphics.DrawString(text, this.font, Brushes.Black, (float)(this.pointPG.X - (this.screenOffSet + size.Height) / 2), (float)(dimensionY - size.Height - 4));
				}
			}
		}

		private void DrawDimension(double value, int lineFromX, int lineToX, int lineY, Graphics G)
		{
			G.DrawLine(this.penDimension, lineFromX, lineY, lineToX, lineY);
			string text = this.GetString(value);
			Size size = TextRenderer.MeasureText(text, this.font);
			// Centres the label horizontally on the dimension line and sits it just above the
			// line.
			G.DrawString(text, this.font, Brushes.Black, (float)((lineFromX + lineToX - size.Width) / 2), (float)(lineY - size.Height));
		}

		private void drawSlope(double value, Point pointFrom, Point pointTo, Graphics G)
		{
			int bitmapSize = 50;
			int halfLineLength = 18;
			int lineOffset = 10;
			Bitmap bitmap = new Bitmap(bitmapSize, bitmapSize);
			Graphics graphics = Graphics.FromImage(bitmap);
			Matrix matrix = new Matrix();
			PointF center = new PointF((float)(bitmapSize / 2), (float)(bitmapSize / 2));
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

			AdjustableArrowCap adjustableArrowCapOneArrow = new AdjustableArrowCap(6f, 6f, false);
			if (this.penDimensionOneArrow != null)
			{
				this.penDimensionOneArrow.Dispose();
			}
			this.penDimensionOneArrow = new Pen(Color.Black, 1f);
			this.penDimensionOneArrow.CustomStartCap = adjustableArrowCapOneArrow;
			adjustableArrowCapOneArrow.Dispose();

			// Converts the segment's Atan result from radians to the degrees that Matrix.RotateAt
			// expects, so the label bitmap turns to follow the segment.
			double angle = 57.324840764331206 * Math.Atan((double)(pointTo.Y - pointFrom.Y) / (double)(pointTo.X - pointFrom.X));
			// The line's start point carries the single arrow. For angle >= 0 (down to the right
			// on screen) the start is the right end, and otherwise it is the left end, so the
			// arrow points to the lower end.
			int direction = (angle >= 0.0) ? -1 : 1;
			matrix.RotateAt((float)angle, center);
			graphics.Transform = matrix;
			graphics.DrawLine(this.penDimensionOneArrow, center.X - (float)(direction * halfLineLength), center.Y - (float)lineOffset, center.X + (float)(direction * halfLineLength), center.Y - (float)lineOffset);
			// The sign is flipped for display. A fractional value shows two decimals and a whole
			// one none, so 2.5 gives "-2.50%" and 2 gives "-2%".
			string text = ((Math.Abs(value % 1.0) > 0.0) ? (-value).ToString("N2") : (-value).ToString("N0"));
			text += "%";
			Size size = TextRenderer.MeasureText(text, this.font);
			graphics.DrawString(text, this.font, Brushes.Black, center.X - (float)(size.Width / 2), center.Y - (float)size.Height - (float)lineOffset - 2f);
			Point midPoint = new Point((pointFrom.X + pointTo.X) / 2, (pointFrom.Y + pointTo.Y) / 2);
			// The 50 by 50 bitmap is centred on the segment midpoint, which is why half of
			// bitmapSize is subtracted.
			G.DrawImage(bitmap, midPoint.X - 25, midPoint.Y - 25);
			graphics.Dispose();
			bitmap.Dispose();
			matrix.Dispose();
		}

		public void SetDataCrossSection(double W1, double W2, double S1, double S2, double offSet)
		{
			this.dataW1 = W1;
			this.dataW2 = W2;
			this.dataS1 = S1;
			this.dataS2 = S2;
			this.dataW = W1 + W2;
			this.dataOffSet = offSet;
			// X scale fits the total width into screenW. Y scale is fixed at scaleY pixels per
			// slope unit, so slopes are exaggerated independently of the widths.
			this.scala = new PointF((float)((double)this.screenW / this.dataW), this.scaleY);
			this.screenW1 = (int)(this.scala.X * this.dataW1);
			this.screenW2 = this.screenW - this.screenW1;
			this.screenS1 = (int)(this.scala.Y * this.dataS1);
			this.screenS2 = (int)(this.scala.Y * this.dataS2);
			// screenSup keeps the most negative (highest) edge offset, or 0. screenSdown keeps the
			// most positive (lowest) one, or 0. The crown is then lifted by screenSdown so the
			// lower edge ends moveY pixels above the base line. Example: screenS1 = 8 puts the
			// crown at base Y - 14 and the left edge at base Y - 6.
			double extreme = (double)Math.Min(this.screenS1, this.screenS2);
			this.screenSup = ((extreme < 0.0) ? ((int)Math.Round(extreme)) : 0);
			extreme = (double)Math.Max(this.screenS1, this.screenS2);
			this.screenSdown = ((extreme > 0.0) ? ((int)Math.Round(extreme)) : 0);
			this.pointPG = new Point(this.pointBaseDim.X + this.screenW1, this.pointBaseDim.Y - this.moveY - this.screenSdown);
			// A positive offset is drawn to the left of the crown, at the same X scale as the
			// widths.
			this.screenOffSet = (int)(this.dataOffSet * (double)this.scala.X);
			base.Invalidate();
		}

		private void DisposeCore()
		{
			if (this.penDimension != null)
			{
				this.penDimension.Dispose();
				this.penDimension = null;
			}
			if (this.penDimensionOneArrow != null)
			{
				this.penDimensionOneArrow.Dispose();
				this.penDimensionOneArrow = null;
			}
			if (this.penNormalLine != null)
			{
				this.penNormalLine.Dispose();
				this.penNormalLine = null;
			}
			if (this.penBoldLine != null)
			{
				this.penBoldLine.Dispose();
				this.penBoldLine = null;
			}
			if (this.font != null)
			{
				this.font.Dispose();
				this.font = null;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
			this.DisposeCore();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BDisplayCrossSection));
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.BorderStyle = BorderStyle.FixedSingle;
			base.Name = "BDisplayCrossSection";
			base.ResumeLayout(false);
		}

		
		/// <summary>
		/// Vertical gap in pixels kept between the lowest edge of the section and the dimension
		/// base line.
		/// </summary>
		private int moveY = 6;

		/// <summary>
		/// Pixels per slope unit, applied to both slopes.
		/// </summary>
		private float scaleY = 4f;

		private double dataW;

		private double dataW1;

		private double dataW2;

		private double dataS1;

		private double dataS2;

		private double dataOffSet;

		private int screenW;

		private int screenW1;

		private int screenW2;

		private int screenOffSet;

		private int screenH;

		private int screenS1;

		private int screenS2;

		private int screenSup;

		private int screenSdown;

		private Point padding;

		/// <summary>
		/// Left end of the dimension base line. Its Y is derived from the client height minus three
		/// paddings.
		/// </summary>
		private Point pointBaseDim;

		/// <summary>
		/// Crown point where the two slope segments meet. Every drawn position in the section is
		/// measured from it.
		/// </summary>
		private Point pointPG;

		private PointF scala;

		private Font font;

		private Size screenSize;

		private Pen penDimension;

		private Pen penDimensionOneArrow;

		private Pen penNormalLine;

		private Pen penBoldLine;

		private IContainer components;
	}
}
