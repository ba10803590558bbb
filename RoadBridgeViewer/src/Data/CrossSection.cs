/*
 * One cross section: its station, left and right widths, and center point.
 */
namespace BrinoZa.Components.Viewer.Data
{
    public class CrossSection
    {
        public double Sta { get; set; }
        public double RightWidth { get; set; }
        public double LeftWidth { get; set; }
        public SpaceXYZ CenterPoint { get; set; }
    }
}
