// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a straight profile entity through two points.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileTangent : ProfileEntity
    {
        public double ThroughPoint1Station { get; internal set; }

        public double ThroughPoint1Elevation { get; internal set; }

        public double ThroughPoint2Station { get; internal set; }

        public double ThroughPoint2Elevation { get; internal set; }
    }
}
