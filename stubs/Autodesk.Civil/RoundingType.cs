// Stand-in for the CAD host's road API.
namespace Autodesk.Civil
{
    public enum RoundingType
    {
    }
}
