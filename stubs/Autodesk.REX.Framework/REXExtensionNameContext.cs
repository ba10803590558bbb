// Stand-in for the extension framework (Autodesk.REX.Framework).
namespace Autodesk.REX.Framework
{
    public enum REXExtensionNameContext
    {
        MDI
    }
}
