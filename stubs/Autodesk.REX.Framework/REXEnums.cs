// Stand-in for the extension framework (Autodesk.REX.Framework): enumerations of the framework's library.
namespace Autodesk.REX.Framework
{
    public partial class REXEnums
    {
        public enum ProcessArchitecture
        {
            x86,
            x64
        }
    }
}
