// Stand-in for the extension framework (Autodesk.REX.Framework): library helpers: the process architecture.
namespace Autodesk.REX.Framework
{
    public partial class REXLibrary
    {
        public static REXEnums.ProcessArchitecture GetProcessArchitectureByEnum()
        {
            return System.Environment.Is64BitProcess ? REXEnums.ProcessArchitecture.x64 : REXEnums.ProcessArchitecture.x86;
        }
    }
}
