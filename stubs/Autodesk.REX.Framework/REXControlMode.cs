// Stand-in for the extension framework (Autodesk.REX.Framework): how an extension is controlled (every name the parts use).
namespace Autodesk.REX.Framework
{
    public enum REXControlMode
    {
        DEFAULT,
        eInternal,
        Interactive,
        Full,
        Modify
    }
}
