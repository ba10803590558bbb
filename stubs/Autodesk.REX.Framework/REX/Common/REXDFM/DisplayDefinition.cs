// Stand-in for the extension framework (Autodesk.REX.Framework).
namespace REX.Common.REXDFM
{
    public partial class DisplayDefinition
    {
    }
}
