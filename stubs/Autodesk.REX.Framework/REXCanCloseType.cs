// Stand-in for the extension framework (Autodesk.REX.Framework): who asks an extension whether it may close.
namespace Autodesk.REX.Framework
{
    public enum REXCanCloseType
    {
        User,
        Inner
    }
}
