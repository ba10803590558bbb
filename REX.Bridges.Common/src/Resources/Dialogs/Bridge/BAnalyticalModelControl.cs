/*
 * Shows a bridge's analytical model in the cross-section plane chosen by a station distance and a
 * bearing in degrees, both typed into two edit boxes. Each paint of the inner panel parses both
 * boxes and asks the road wrapper for the section. It then gathers straight curves and points from
 * every element's analytical model and fits a padded bounding box around the lines. Next it draws
 * a labelled tick scale with a dot grid, then the model lines in green and its points in purple.
 * The corners from the last paint are kept so that mouse moves can show model coordinates in the
 * host form's tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Drawers.Common;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    public class BAnalyticalModelControl : BUserControl
    {
        /// <summary>
        /// One-pixel bitmap stamped at every crossing of a horizontal and a vertical tick; its
        /// single pixel is the DotColor value.
        /// </summary>
        Bitmap _DotImage;
        /// <summary>
        /// Five-pixel pen for the analytical model points, each drawn as a full 360-degree arc on a
        /// 2x2 box.
        /// </summary>
        Pen _PointsPen = new Pen(Brushes.MediumPurple, 5f);
        /// <summary>
        /// Set while bPanel1_Paint runs; a paint arriving meanwhile returns at once, and the
        /// finally block clears the flag even when parsing throws.
        /// </summary>
        bool painting;

        /// <summary>
        /// Corners of the padded model box from the last completed paint, read back by OnMouseMove
        /// through TopLeftPoint and BottomRightPoint.
        /// </summary>
        BXyz _TopLeftPointCore;
        BXyz _BottomRightPointCore;
        /// <summary>
        /// Cached tooltip borrowed from the hosting BExtensionForm; see ToolTipCore.
        /// </summary>
        ToolTip _ToolTipCore;

        // Fields
        private System.ComponentModel.IContainer components = null;

        private BPanel bPanel1;
        private BFlowLayoutPanel bFlowLayoutPanel1;
        private Button btnUpDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private REX.Bridges.Common.Resources.Dialogs.Common.BEditBox bearingEditBox;
        private REX.Bridges.Common.Resources.Dialogs.Common.BEditBox distanceEditBox;

        /// <summary>
        /// This constructor creates neither the dot bitmap nor the edit box values, so DotColor
        /// reads Black and ignores writes.
        /// </summary>
        public BAnalyticalModelControl()
            : base()
        {
            InitializeComponent();
        }
        public BAnalyticalModelControl(BExtension extension)
            : base(extension)
        {
            InitializeComponent();

            // Redraws the whole control on resize; the panel is a separate child that OnResize
            // invalidates itself.
            ResizeRedraw = true;

            // Both boxes start at zero, so the first paint uses station 0 with bearing 0.
            distanceEditBox.Text = "0";
            bearingEditBox.Text = "0";

            _DotImage = new Bitmap(1, 1);
            _DotImage.SetPixel(0, 0, Color.Black);
        }

        [DefaultValue(typeof(Color), "Black")]
        public virtual System.Drawing.Color DotColor
        {
            get
            {
                // Without a bitmap the getter falls back to Black and the setter below drops the
                // value.
                if (_DotImage == null)
                {
                    return Color.Black;
                }
                return _DotImage.GetPixel(0, 0);
            }
            set
            {
                if (_DotImage != null)
                {
                    _DotImage.SetPixel(0, 0, value);
                }
            }
        }

        /// <summary>
        /// Invalidate(true) also invalidates child controls, so bPanel1 repaints and re-reads the
        /// distance and bearing boxes; the values are parsed only during paint.
        /// </summary>
        private void btnUpDate_Click(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }


        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repaints the panel so the model-to-pixel ratios are recomputed for its new size.
            this.bPanel1.Invalidate();
        }

        #region Create Scale

        /// <summary>
        /// Top-edge minor tick: both ends share Y = point.Y + distance, one at point.Z and the
        /// other length lower in Z.
        /// </summary>
        BLine topMiddleScale(BXyz point, double distance, double length)
        {
            BXyz end = new BXyz(point.X, point.Y + distance, point.Z);
            BXyz start = new BXyz(point.X, point.Y + distance, point.Z - length);
            return new BLine(end, start);

        }

        /// <summary>
        /// Same as topMiddleScale, but the tick rises length above point.Z, for the opposite edge.
        /// </summary>
        BLine bottomMiddleScale(BXyz point, double distance, double length)
        {
            BXyz end = new BXyz(point.X, point.Y + distance, point.Z + length);
            BXyz start = new BXyz(point.X, point.Y + distance, point.Z);
            return new BLine(end, start);
        }

        /// <summary>
        /// Tick at Z = point.Z - distance, running from point.Y up by length in Y; used at the
        /// bottomRightPoint.Y edge.
        /// </summary>
        BLine leftMiddleScale(BXyz point, double distance, double length)
        {
            BXyz end = new BXyz(point.X, point.Y, point.Z - distance);
            BXyz start = new BXyz(point.X, point.Y + length, point.Z - distance);
            return new BLine(end, start);
        }
        /// <summary>
        /// Tick at Z = point.Z - distance, running from point.Y down by length in Y; used at the
        /// topLeftPoint.Y edge.
        /// </summary>
        BLine rightMiddleScale(BXyz point, double distance, double length)
        {
            BXyz end = new BXyz(point.X, point.Y, point.Z - distance);
            BXyz start = new BXyz(point.X, point.Y - length, point.Z - distance);
            return new BLine(end, start);
        }

        /// <summary>
        /// Draws the measuring scale in four passes: +Y, -Y, -Z and +Z majors, each with a
        /// formatted length label on both opposite edges plus four minor ticks between majors. It
        /// then draws the labels, a dot at each horizontal-by-vertical tick crossing and all tick
        /// lines in violet. Steps are fixed in pixels and turned into model units by the two ratios
        /// below, so spacing on screen stays constant whatever the model size.
        /// </summary>
        private void Scale(BXyz topLeftPoint, BXyz bottomRightPoint, Size size, Graphics graphics)
        {
            Image bimg = _DotImage;
            Brush bronz = new SolidBrush(this.ForeColor);

            List<String> distances = new List<String>();
            List<BXyz> points = new List<BXyz>();
            List<BLine> mainLines = new List<BLine>();
            List<BLine> scaleLines = new List<BLine>();
            List<BXyz> point1 = new List<BXyz>();
            List<BXyz> point2 = new List<BXyz>();

            SizeF sizeTextF;
            RectangleF rectF;

            GraphicsPath gPath = new GraphicsPath();


            // Model units per pixel: koefZ comes from the Y span over the panel width, koefY from
            // the Z span over the height. With topLeft.Y = 10, bottomRight.Y = -10 and a 400 px
            // width, koefZ = 0.05.
            double koefZ = (topLeftPoint.Y - bottomRightPoint.Y) / size.Width;
            double koefY = (topLeftPoint.Z - bottomRightPoint.Z) / size.Height;

            // Pixel constants: majors every 100 px, major ticks 15 px, majors kept at least 30 px
            // inside the edges, minor ticks 10 px and 5 sub-intervals, so korX = 100 / 5 = 20 px
            // between minor ticks.
            int xx = 100;
            int mm = 15;
            int distanceAbove = 30;
            int scaleDistanceUnder = 10;
            int leftScaleNumber = 5;
            double korX = xx / leftScaleNumber;
            double korY = korX;
            double sizeScaleZ = mm * koefZ;
            double sizeScaleY = mm * koefY;
            double scaleUnderZ = scaleDistanceUnder * koefZ;
            double scaleUnderY = scaleDistanceUnder * koefY;
            // Tamount is the label value of the current major; Ytest counts horizontal labels so
            // the drawing loop knows where vertical ones start; test counts drawn labels; bool23
            // alternates label placement between the two edges.
            double Tamount = 0;

            int Ytest = 0;
            int test = 0;
            bool bool23 = true;



            double koef;


            // Positive Y pass: majors run from 0 upward while more than 30 px inside topLeft.Y.
            // With koefZ = 0.05 the step is 5 units and the limit is 10 - 1.5 = 8.5, so majors sit
            // at 0 and 5 with labels 0 and 5.
            koef = topLeftPoint.Y - (koefZ * distanceAbove);
            double J = 0;
            //Horizontal distances
            #region Horizontal distances  //yatay sinirlar
            while (J < koef)//
            {
                // Each major adds two point pairs, a 15 px tick inward from the topLeft.Z edge and
                // one from the bottomRight.Z edge, and one label per pair; the drawing loop relies
                // on this pair-to-label order.
                points.Add(new BXyz(topLeftPoint.X, J, topLeftPoint.Z));
                points.Add(new BXyz(topLeftPoint.X, J, topLeftPoint.Z - sizeScaleY));
                distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));
                // point1 collects the Y positions of major and minor ticks for the dot grid.
                point1.Add(new BXyz(topLeftPoint.X, J, topLeftPoint.Z - sizeScaleY));

                //bottomRightPoint
                points.Add(new BXyz(bottomRightPoint.X, J, bottomRightPoint.Z));
                points.Add(new BXyz(bottomRightPoint.X, J, bottomRightPoint.Z + sizeScaleY));
                distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));


                // Minor ticks sit 1..4 minor steps past J and are kept only if more than one minor
                // step inside |topLeft.Y|. In the example (minor step 1 unit), J = 5 keeps 6, 7
                // and 8 and drops 9.
                for (int i = 1; i < leftScaleNumber; i++)
                {
                    BLine Scale = topMiddleScale(new BXyz(topLeftPoint.X, J, topLeftPoint.Z), korX * koefZ * i, scaleUnderY);

                    BXyz p = Scale.Start;
                    if (Math.Abs(p.Y) < Math.Abs(topLeftPoint.Y) - korX * koefZ)
                    {
                        mainLines.Add(Scale);
                        point1.Add(Scale.End);
                        mainLines.Add(bottomMiddleScale(new BXyz(bottomRightPoint.X, J, bottomRightPoint.Z), korX * koefZ * i, scaleUnderY));
                    }

                }


                // Two labels were added, so the horizontal label count grows by two.
                Ytest += 2;
                Tamount = Tamount + (koefZ * xx);
                J = J + (koefZ * xx);
            }

            // Negative Y pass: majors start one step below zero and go downward, with negative
            // labels (-5, -10, ...).
            Tamount = -(koefZ * xx);
            // The bound lies past bottomRight.Y, so the loop can continue beyond the last labelled
            // major; the check below limits majors to those more than 30 px inside.
            koef = bottomRightPoint.Y - koefY * xx + (koefY * distanceAbove);

            double d = -(koefZ * xx);

            while (d > koef) //aşagı limitler
            {
                //Above
                if (d > bottomRightPoint.Y + (koefZ * distanceAbove))
                {
                    points.Add(new BXyz(topLeftPoint.X, d, topLeftPoint.Z));
                    points.Add(new BXyz(topLeftPoint.X, d, topLeftPoint.Z - sizeScaleY));
                    distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));
                    point1.Add(new BXyz(topLeftPoint.X, d, topLeftPoint.Z - sizeScaleY));


                    //bottomRightPoint
                    points.Add(new BXyz(bottomRightPoint.X, d, bottomRightPoint.Z));
                    points.Add(new BXyz(bottomRightPoint.X, d, bottomRightPoint.Z + sizeScaleY));
                    distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));

                    Ytest += 2;
                    Tamount = Tamount - (koefZ * xx);
                }

                // These minor ticks fill the interval from d toward zero and must stay one minor
                // step inside |bottomRight.Y|; they are tried for every d, labelled or not.
                for (int i = 1; i < leftScaleNumber; i++)
                {
                    BLine Scale = topMiddleScale(new BXyz(topLeftPoint.X, d, topLeftPoint.Z), korX * koefZ * i, scaleUnderY);

                    BXyz p = Scale.Start;
                    if (Math.Abs(p.Y) < Math.Abs(bottomRightPoint.Y) - korX * koefZ)
                    {
                        mainLines.Add(Scale);
                        point1.Add(Scale.End);
                        mainLines.Add(bottomMiddleScale(new BXyz(bottomRightPoint.X, d, bottomRightPoint.Z), korX * koefZ * i, scaleUnderY));
                    }

                }
                d = d - (koefZ * xx);
            }
            #endregion

            // Negative Z pass: majors run from 0 downward while more than 30 px inside
            // bottomRight.Z, labelled 0, -step and so on. Ticks sit at the topLeft.Y and
            // bottomRight.Y edges, and their Z values go to point2.
            Tamount = 0;
            koef = bottomRightPoint.Z + (koefY * distanceAbove);
            double lullaby = 0;

            while (lullaby > koef)
            {
                //topLeftPoint
                points.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y, lullaby));
                points.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y - sizeScaleZ, lullaby));
                distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));
                point2.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y - sizeScaleZ, lullaby));

                //bottomRightPoint
                points.Add(new BXyz(bottomRightPoint.X, bottomRightPoint.Y, lullaby));
                points.Add(new BXyz(bottomRightPoint.X, bottomRightPoint.Y + sizeScaleZ, lullaby));
                distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));

                // Minor ticks sit 1..4 steps below lullaby and are kept only within one minor step
                // of |bottomRight.Z|.
                for (int i = 1; i < leftScaleNumber; i++)
                {
                    BLine Scale = rightMiddleScale(new BXyz(topLeftPoint.X, topLeftPoint.Y, lullaby), korY * koefY * i, scaleUnderZ);
                    BXyz p = Scale.Start;

                    if (Math.Abs(p.Z) < Math.Abs(bottomRightPoint.Z) - korY * koefY)
                    {
                        mainLines.Add(Scale);
                        point2.Add(Scale.End);
                        mainLines.Add(leftMiddleScale(new BXyz(bottomRightPoint.X, bottomRightPoint.Y, lullaby), korY * koefY * i, scaleUnderZ));
                    }
                }
                Tamount = Tamount - (koefY * xx);
                lullaby = lullaby - (koefY * xx);

            }

            // Positive Z pass, mirroring the negative Y pass: it starts one step up and may run
            // past the margin, but only majors 30 px inside topLeft.Z get ticks and positive
            // labels.
            Tamount = koefY * xx;
            koef = topLeftPoint.Z + (koefY * xx) - (koefY * distanceAbove);
            double asd = (koefY * xx);
            while (asd < koef)
            {
                //Above
                if (asd < topLeftPoint.Z - (koefY * distanceAbove))
                {
                    points.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y, asd));
                    points.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y - sizeScaleZ, asd));
                    distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));
                    point2.Add(new BXyz(topLeftPoint.X, topLeftPoint.Y - sizeScaleZ, asd));

                    //bottomRightPoint
                    points.Add(new BXyz(bottomRightPoint.X, bottomRightPoint.Y, asd));
                    points.Add(new BXyz(bottomRightPoint.X, bottomRightPoint.Y + sizeScaleZ, asd));
                    distances.Add(this.Extension.UnitsBridge.FormatLength(Tamount));

                    Tamount = Tamount + (koefY * xx);
                }
                // Minor ticks fill the interval below asd, down toward the previous major.
                for (int i = 1; i < leftScaleNumber; i++)
                {
                    BLine Scale = rightMiddleScale(new BXyz(topLeftPoint.X, topLeftPoint.Y, asd), korY * koefY * i, scaleUnderZ);
                    BXyz p = Scale.Start;

                    if (Math.Abs(p.Z) < Math.Abs(topLeftPoint.Z) - korY * koefY)
                    {
                        mainLines.Add(Scale);
                        point2.Add(Scale.End);
                        mainLines.Add(leftMiddleScale(new BXyz(bottomRightPoint.X, bottomRightPoint.Y, asd), korY * koefY * i, scaleUnderZ));
                    }

                }
                asd = asd + (koefY * xx);
            }


            // Walks the pairs: fg indexes the second (inner) point of each pair and jk its label,
            // so pair k uses points[2k], points[2k+1] and distances[k].
            int fg = 1;
            int jk = 0;
            while (fg < points.Count)
            {
                BXyz startPoint = points[fg];
                Point A = startPoint.AsDrawableYZ(size, topLeftPoint, bottomRightPoint);

                sizeTextF = graphics.MeasureString(distances[jk], this.Font);
                // The first Ytest labels come from the two Y passes and are horizontal; the rest
                // are vertical. Ytest is even and placement alternates label by label, so bool23
                // is true again when the vertical labels begin.
                if (test < Ytest)
                {
                    //Horizontal measuring points
                    A.X = A.X - (int)(sizeTextF.Width / 2);
                    // The first label of a pair (topLeft.Z edge) starts at the tick's inner end;
                    // the second (bottomRight.Z edge) is lifted by its full height. Each label
                    // rectangle joins gPath and is excluded from the clip, so later ticks, dots
                    // and model lines cannot paint over any label.
                    if (bool23 == true)
                    {
                        graphics.DrawString(distances[jk], this.Font, bronz, A);

                        rectF = new RectangleF(A.X, A.Y, sizeTextF.Width, sizeTextF.Height);
                        gPath.AddRectangle(rectF);
                        graphics.ExcludeClip(new Region(gPath));
                        bool23 = false;
                    }
                    else if (bool23 == false)
                    {
                        A.Y = A.Y - (int)(sizeTextF.Height);                        
                        graphics.DrawString(distances[jk], this.Font, bronz, A);

                        rectF = new RectangleF(A.X, A.Y, sizeTextF.Width, sizeTextF.Height);
                        gPath.AddRectangle(rectF);                        
                        graphics.DrawString(distances[jk], this.Font, bronz, A);
                        graphics.ExcludeClip(new Region(gPath));
                        bool23 = true;
                    }
                }
                else
                {
                    //Vertical measuring points
                    A.Y = A.Y - (int)(sizeTextF.Height / 2);
                    // The first label of a pair (topLeft.Y edge) starts at the tick end; the
                    // second (bottomRight.Y edge) moves left by its width so its right side meets
                    // the tick end.
                    if (bool23 == true)
                    {
                        graphics.DrawString(distances[jk], this.Font, bronz, A);

                        rectF = new RectangleF(A.X, A.Y, sizeTextF.Width, sizeTextF.Height);
                        gPath.AddRectangle(rectF);
                        graphics.DrawString(distances[jk], this.Font, bronz, A);
                        graphics.ExcludeClip(new Region(gPath));
                        bool23 = false;
                    }
                    else if (bool23 == false)
                    {
                        A.X = A.X - (int)(sizeTextF.Width);
                        graphics.DrawString(distances[jk], this.Font, bronz, A);

                        rectF = new RectangleF(A.X, A.Y, sizeTextF.Width, sizeTextF.Height);
                        gPath.AddRectangle(rectF);
                        graphics.DrawString(distances[jk], this.Font, bronz, A);
                        graphics.ExcludeClip(new Region(gPath));
                        bool23 = true;
                    }
                }
                test++;

                // One line per pair joins the edge point to the inner tick end.
                scaleLines.Add(new BLine(points[fg - 1], points[fg]));

                fg += 2;
                jk++;

            }



            foreach (BLine line in mainLines)
            {
                scaleLines.Add(line);
            }

            // Dot grid: one dot for every combination of a horizontal tick position (Y from
            // point1) and a vertical one (Z from point2), so n and m entries give n*m dots.
            foreach (BXyz cor1 in point1)
            {
                foreach (BXyz cor2 in point2)
                {
                    BXyz NEW = new BXyz(cor1.X, cor1.Y, cor2.Z);
                    PointF S = NEW.AsDrawableYZ(size, topLeftPoint, bottomRightPoint);
                    graphics.DrawImage(bimg, S);
                }

            }


            // Ticks are drawn last, inside a clip that now excludes every label.
            foreach (BLine line in scaleLines)
            {
                GraphicsPath path = line.AsDrawableYZ(size, topLeftPoint, bottomRightPoint);

                graphics.DrawPath(Pens.Violet, path);
            }
            bronz.Dispose();

        }
        #endregion

        #region Create Form

        /// <summary>
        /// Reads the section inputs, gathers the model, fits the view box and draws the scale, then
        /// the model. The scale must come first because it narrows the clip around the labels
        /// before the model is drawn.
        /// </summary>
        private void bPanel1_Paint(object sender, PaintEventArgs e)
        {
            if (DesignMode) return;
            if (painting) return;
            try
            {
                painting = true;
                //Default values
                List<BLine> lines = new List<BLine>();
                List<BXyz> points = new List<BXyz>();
                BXyz topLeftPoint = new BXyz(0.0, 0.0, 0.0);
                BXyz bottomRightPoint = new BXyz(0.0, 0.0, 0.0);


                double bearing = 0;
                double distance = 0;

                #region Bearing
                {
                    bearing = 0;
                    // Empty text counts as 0; other text is parsed with the invariant culture,
                    // matching the boxes' "." separator, and non-numeric text throws out of the
                    // paint. The bearing is typed in degrees and converted to radians, so 90
                    // becomes pi/2.
                    if (!string.IsNullOrEmpty(bearingEditBox.Text)) { bearing = Convert.ToDouble(bearingEditBox.Text, CultureInfo.InvariantCulture); }
                    bearing = (bearing * Math.PI) / 180;
                }
                #endregion

                #region  Distance
                {
                    distance = 0;
                    // The distance is passed on as parsed, with no conversion here.
                    if (!string.IsNullOrEmpty(distanceEditBox.Text)) { distance = Convert.ToDouble(distanceEditBox.Text, CultureInfo.InvariantCulture); }

                }
                #endregion

                //Kesit duzlemi
                var crosssection = this.Extension.Bridge.RoadWrapper.GetCrossSection(distance, bearing);

                //Analytical modeller aliniyor.
                foreach (BElement element in this.Extension.Bridge.GetElements(crosssection))
                {
                    // Elements without an analytical model for this section are skipped.
                    BAnalyticalModel analytical = element.GetAnalyticalModel(crosssection);
                    if (analytical != null)
                    {
                        // Curves
                        foreach (var item in analytical.Curves)
                        {
                            // Only straight curves are collected; other curve types in Curves or
                            // Outline are not drawn.
                            if (item.Curve is BLine)
                            {
                                lines.Add(item.Curve as BLine);
                            }
                        }
                        // Outline
                        if (analytical.Outline != null)
                        {
                            // Outline is checked for null, while Curves and Points are iterated
                            // without a check.
                            foreach (var item in analytical.Outline)
                            {
                                if (item.Curve is BLine)
                                {
                                    lines.Add(item.Curve as BLine);
                                }
                            }
                        }
                        //Points
                        foreach (var item in analytical.Points)
                        {
                            BXyz point = item.Point;
                            points.Add(point);
                        }

                    }
                }
                // Only the lines set the view box; points do not enlarge it.
                FindDrawingPoint(lines, out topLeftPoint, out bottomRightPoint);
                Scale(topLeftPoint, bottomRightPoint, bPanel1.Size, e.Graphics);
                // With two or fewer lines neither lines nor points are drawn, though the scale
                // already has been.
                if (lines != null && lines.Count > 2)
                {
                    foreach (BLine line in lines)
                    {
                        GraphicsPath path = line.AsDrawableYZ(bPanel1.Size, topLeftPoint, bottomRightPoint);
                        e.Graphics.DrawPath(Pens.Green, path);
                    }
                    foreach (BXyz point in points)
                    {
                        Point tmpPoint = point.AsDrawableYZ(bPanel1.Size, topLeftPoint, bottomRightPoint);//YZ
                        e.Graphics.DrawArc(_PointsPen, tmpPoint.X - 1, tmpPoint.Y - 1, 2, 2, 0, 360);
                    }
                    lines.Clear();
                }
                // Keeps the box so OnMouseMove maps the cursor back with the same corners.
                TopLeftPointCore = topLeftPoint;//YZ
                BottomRightPointCore = bottomRightPoint;


            }
            finally
            {
                painting = false;
            }


        }
        /// <summary>
        /// Bounding box of all line ends, padded by one model unit on each side; topLeftPoint holds
        /// the maxima and bottomRightPoint the minima. The extremes start at 0, so the origin is
        /// always inside: lines spanning Y 2..6 give a Y range of -1..7. An empty list yields
        /// (1,1,1) and (-1,-1,-1).
        /// </summary>
        private void FindDrawingPoint(List<BLine> lines, out BXyz topLeftPoint, out BXyz bottomRightPoint)
        {

            double Xmin = 0.0;
            double Xmax = 0.0;
            double Ymin = 0.0;
            double Ymax = 0.0;
            double Zmin = 0.0;
            double Zmax = 0.0;


            foreach (BLine line in lines)
            {
                if (line.Start.X < Xmin) { Xmin = line.Start.X; } if (line.Start.X > Xmax) { Xmax = line.Start.X; }
                if (line.Start.Y < Ymin) { Ymin = line.Start.Y; } if (line.Start.Y > Ymax) { Ymax = line.Start.Y; }
                if (line.Start.Z < Zmin) { Zmin = line.Start.Z; } if (line.Start.Z > Zmax) { Zmax = line.Start.Z; }

                if (line.End.X < Xmin) { Xmin = line.End.X; } if (line.End.X > Xmax) { Xmax = line.End.X; }
                if (line.End.Y < Ymin) { Ymin = line.End.Y; } if (line.End.Y > Ymax) { Ymax = line.End.Y; }
                if (line.End.Z < Zmin) { Zmin = line.End.Z; } if (line.End.Z > Zmax) { Zmax = line.End.Z; }
            }
            topLeftPoint = new BXyz(Xmax + 1.0, Ymax + 1.0, Zmax + 1.0);//YZ         
            bottomRightPoint = new BXyz(Xmin - 1.0, Ymin - 1.0, Zmin - 1.0); //YZ

        }
     
        #endregion

        #region Mouse Events

        /// <summary>
        /// Shows the cursor position in model coordinates, converted with the panel size and the
        /// corners stored by the last paint, 24 px right of the pointer. Nothing happens without a
        /// host tooltip.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (ToolTipCore != null)
            {
                BXyz point = BEx.FromDrawableYZ(e.Location, bPanel1.Size, this.TopLeftPoint, this.BottomRightPoint);
                String text = "x: " + point.X + "   y: " + point.Y + "   z: " + point.Z;
                ToolTipCore.Show(text, this, e.Location.X + 24, e.Location.Y);
            }

        }

        /// <summary>
        /// Overridable storage behind the read-only TopLeftPoint; only the paint handler writes it.
        /// </summary>
        protected virtual BXyz TopLeftPointCore
        {
            get
            {
                return _TopLeftPointCore;
            }

            set
            {
                _TopLeftPointCore = value;
            }
        }

        public virtual BXyz TopLeftPoint
        {
            get
            {
                return TopLeftPointCore;
            }
        }

        /// <summary>
        /// Overridable storage behind the read-only BottomRightPoint, written together with
        /// TopLeftPointCore.
        /// </summary>
        protected virtual BXyz BottomRightPointCore
        {
            get
            {
                return _BottomRightPointCore;
            }

            set
            {
                _BottomRightPointCore = value;
            }
        }

        public virtual BXyz BottomRightPoint
        {
            get
            {
                return BottomRightPointCore;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (ToolTipCore != null)
            {
                ToolTipCore.Hide(this);
            }
        }
        #endregion

        /// <summary>
        /// Looked up lazily from the hosting BExtensionForm's ToolTip and cached once found.
        /// Outside such a form it returns null and is looked up again on each access.
        /// </summary>
        protected virtual ToolTip ToolTipCore
        {
            get
            {
                if (_ToolTipCore == null)
                {
                    BExtensionForm bForm = this.FindForm() as BExtensionForm;
                    if (bForm != null)
                    {
                        _ToolTipCore = (bForm as BExtensionForm).ToolTip;
                    }
                }
                return _ToolTipCore;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls: positions and texts come from the resource file, the panel's
        /// Paint and the button's Click are wired here, and both edit boxes accept doubles with a
        /// "." separator.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BAnalyticalModelControl));
            this.bPanel1 = new REX.Bridges.Common.Resources.Dialogs.Common.BPanel();
            this.bFlowLayoutPanel1 = new REX.Bridges.Common.Resources.Dialogs.Common.BFlowLayoutPanel();
            this.btnUpDate = new System.Windows.Forms.Button();
            this.bearingEditBox = new REX.Bridges.Common.Resources.Dialogs.Common.BEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.distanceEditBox = new REX.Bridges.Common.Resources.Dialogs.Common.BEditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bPanel1
            // 
            resources.ApplyResources(this.bPanel1, "bPanel1");
            this.bPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.bPanel1.Name = "bPanel1";
            this.bPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.bPanel1_Paint);
            // 
            // bFlowLayoutPanel1
            // 
            this.bFlowLayoutPanel1.Controls.Add(this.btnUpDate);
            this.bFlowLayoutPanel1.Controls.Add(this.bearingEditBox);
            this.bFlowLayoutPanel1.Controls.Add(this.label2);
            this.bFlowLayoutPanel1.Controls.Add(this.distanceEditBox);
            this.bFlowLayoutPanel1.Controls.Add(this.label1);
            resources.ApplyResources(this.bFlowLayoutPanel1, "bFlowLayoutPanel1");
            this.bFlowLayoutPanel1.Name = "bFlowLayoutPanel1";
            // 
            // btnUpDate
            // 
            resources.ApplyResources(this.btnUpDate, "btnUpDate");
            this.btnUpDate.Name = "btnUpDate";
            this.btnUpDate.UseVisualStyleBackColor = true;
            this.btnUpDate.Click += new System.EventHandler(this.btnUpDate_Click);
            // 
            // bearingEditBox
            // 
            this.bearingEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bearingEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bearingEditBox.Complex = false;
            this.bearingEditBox.ComplexSpaceSeparator = false;
            this.bearingEditBox.ComplexUnitOnEnd = false;
            this.bearingEditBox.CorrectValue = "";
            this.bearingEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.bearingEditBox.Epsilon = 0;
            this.bearingEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bearingEditBox, "bearingEditBox");
            this.bearingEditBox.MaxTokens = 0;
            this.bearingEditBox.MinTokens = 0;
            this.bearingEditBox.Name = "bearingEditBox";
            this.bearingEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.bearingEditBox.OriginalTextOnEnter = false;
            this.bearingEditBox.RangeMax = 0;
            this.bearingEditBox.RangeMin = 0;
            this.bearingEditBox.RememberCorrect = false;
            this.bearingEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.bearingEditBox.RoundingIncrement = 1E-08;
            this.bearingEditBox.Separator = ".";
            this.bearingEditBox.ValidateOnLostFocus = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // distanceEditBox
            // 
            this.distanceEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.distanceEditBox.Complex = false;
            this.distanceEditBox.ComplexSpaceSeparator = false;
            this.distanceEditBox.ComplexUnitOnEnd = false;
            this.distanceEditBox.CorrectValue = "";
            this.distanceEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.distanceEditBox.Epsilon = 0;
            this.distanceEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceEditBox, "distanceEditBox");
            this.distanceEditBox.MaxTokens = 0;
            this.distanceEditBox.MinTokens = 0;
            this.distanceEditBox.Name = "distanceEditBox";
            this.distanceEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.None;
            this.distanceEditBox.OriginalTextOnEnter = false;
            this.distanceEditBox.RangeMax = 0;
            this.distanceEditBox.RangeMin = 0;
            this.distanceEditBox.RememberCorrect = false;
            this.distanceEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.distanceEditBox.RoundingIncrement = 1E-08;
            this.distanceEditBox.Separator = ".";
            this.distanceEditBox.ValidateOnLostFocus = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // BAnalyticalModelControl
            // 
            this.Controls.Add(this.bFlowLayoutPanel1);
            this.Controls.Add(this.bPanel1);
            this.Name = "BAnalyticalModelControl";
            resources.ApplyResources(this, "$this");
            this.bFlowLayoutPanel1.ResumeLayout(false);
            this.bFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
