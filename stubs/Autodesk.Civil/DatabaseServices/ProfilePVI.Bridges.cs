// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a PVI's vertical curve: a symmetric
// parabola of the PVI's curve length, none when that length is zero.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfilePVI
    {
        public ProfileEntity VerticalCurve
        {
            get { return VerticalCurveLength > 0 ? new ProfileEntity { Length = VerticalCurveLength } : null; }
        }

        public ProfileEntityType PVIType
        {
            get { return VerticalCurveLength > 0 ? ProfileEntityType.ParabolaSymmetric : ProfileEntityType.None; }
        }
    }
}
