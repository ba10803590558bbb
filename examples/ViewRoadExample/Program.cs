using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BrinoZa.Components.Viewer;
using BrinoZa.Components.Viewer.Data;

// Shows the road viewer (024) in plan with a curved alignment, its cross-section ticks, two
// abutment markers, one pier marker and terrain points. With a path argument it saves a
// screenshot there and exits.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Text = "BViewRoad", ClientSize = new Size(800, 500) };
        var view = new BViewRoad { Dock = DockStyle.Fill, VisibleTerrain = true };
        form.Controls.Add(view);

        // Alignment of 100 units: one cross section per unit, as the viewer's alignment expects.
        var alignment = new Alignment { Name = "Main road", Start = 0, Length = 100, PureCrossectionsList = new CrossSectionCollection() };
        for (int s = 0; s <= 100; s++)
            alignment.PureCrossectionsList.Add(new CrossSection { Sta = s, LeftWidth = 5, RightWidth = 5, CenterPoint = Center(s) });
        view.SetAlignment("Road", 0, 0, alignment);

        var terrain = new List<TopographyPoint>();
        for (int x = -10; x <= 110; x += 10)
            for (int y = -20; y <= 50; y += 10)
                terrain.Add(new TopographyPoint { X = x, Y = y, Z = 90 });
        view.ShowTerrain(terrain);

        Marker(view, "A 1", 10, BViewRoad.Marker.MarkerTypeEnum.Abutment);
        Marker(view, "P 1", 50, BViewRoad.Marker.MarkerTypeEnum.Pier);
        Marker(view, "A 2", 90, BViewRoad.Marker.MarkerTypeEnum.Abutment);

        if (args.Length > 0)
        {
            form.Shown += (o, e) =>
            {
                var timer = new Timer { Interval = 1000 };
                timer.Tick += (s, a) =>
                {
                    timer.Stop();
                    using (var bmp = new Bitmap(form.ClientSize.Width, form.ClientSize.Height))
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.CopyFromScreen(form.PointToScreen(Point.Empty), Point.Empty, form.ClientSize);
                        bmp.Save(args[0], ImageFormat.Png);
                    }
                    form.Close();
                };
                timer.Start();
            };
        }
        Application.Run(form);
    }

    static SpaceXYZ Center(double s)
    {
        return new SpaceXYZ(s, 0.003 * s * s, 100) { Length = s };
    }

    static void Marker(BViewRoad view, string name, double station, BViewRoad.Marker.MarkerTypeEnum type)
    {
        // azimuth of the marker line from the alignment's direction at the station
        double azimuth = Math.Atan(0.006 * station) * 180 / Math.PI;
        view.SetFullFreeMarker(name, -azimuth, 0, BViewRoad.Marker.AngleType.Azimunth, 6, 6, Center(station),
            BViewRoad.ViewDirection.Plane, type);
    }
}
