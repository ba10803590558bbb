/*
 * Declares a COM dual interface returning a bar's geometric imperfections as
 * RobotBarDeflectionData, the type the deflection server also returns. It takes only a bar number
 * and no case.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("44E89262-9FD8-4F6F-A793-13AF3BABE0BA")]
    [ComImport]
    public interface IRobotBarResultServer
    {
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData GeoImperfections([In] int _bar);
    }
}
