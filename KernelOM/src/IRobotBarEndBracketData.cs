/*
 * Declares a COM dual interface holding bracket dimensions keyed by IRobotBarEndBracketDataValue,
 * each stored with a flag marking it relative or absolute.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("D3AEE3B3-75E8-46E2-9EB6-38172F7304D4")]
    [ComImport]
    public interface IRobotBarEndBracketData
    {
        /// <summary>
        /// Relative is an int flag rather than a bool, and IsValueRelative reports it back as an
        /// int for the same parameter.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetValue([In] IRobotBarEndBracketDataValue _param, [In] double _value, [In] int Relative);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarEndBracketDataValue _param);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValueRelative([In] IRobotBarEndBracketDataValue _param);
    }
}
