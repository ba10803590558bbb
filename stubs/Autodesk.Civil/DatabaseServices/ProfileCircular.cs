// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a circular vertical curve.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileCircular : ProfileEntity
    {
        public double Radius { get; internal set; }
    }
}
