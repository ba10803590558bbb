// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a vertical curve of a profile.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class ProfileEntity
    {
        public double Length { get; internal set; }
    }
}
