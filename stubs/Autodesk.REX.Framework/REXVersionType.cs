// Stand-in for the extension framework (Autodesk.REX.Framework): which version an application is asked for.
namespace Autodesk.REX.Framework
{
    public enum REXVersionType
    {
        MajorExtensionAPI,
        MajorExtension,
        MinorExtension,
        MajorSystem,
        MinorSystem
    }
}
