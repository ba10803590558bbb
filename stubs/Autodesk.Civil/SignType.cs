// Stand-in for the CAD host's road API (Autodesk.Civil): how a negative value is written.
namespace Autodesk.Civil
{
    public enum SignType
    {
        sbcp_UseNegativeSign,
        sbcp_UseBracketsForNegative
    }
}
