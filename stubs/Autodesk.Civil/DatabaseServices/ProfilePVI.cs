// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a point of vertical intersection.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A vertical intersection point and the length of the parabolic curve around it.</summary>
    public partial class ProfilePVI
    {
        public double Station { get; set; }

        public double Elevation { get; set; }

        public double VerticalCurveLength { get; set; }
    }
}
