// Stand-in for the extension framework (Autodesk.REX.Framework): how grave an entry of the errors list is.
namespace Autodesk.REX.Framework
{
    public enum REXErrorLevel
    {
        Information,
        Warning,
        Error,
        Critical,
        FATALERROR,
        REX_FATAL = FATALERROR
    }
}
