/*
 * Declares a COM dual interface returning IRobotDisplacementData for a point on a bar, for a
 * static case, a single dynamic mode or a mode combination.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("2B68CC0C-F5EF-4653-A1BA-66CB416EDFBD")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IRobotBarDisplacementServer
    {
        /// <summary>
        /// Position comes second, before the case number. Because an int converts to double
        /// implicitly, Value(3, 1, 0) compiles here and means bar 3, position 1.0, case 0. Callers
        /// that omit _case_cmpnt pass 1.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Value([In] int _bar_num, [In] double _pos, [In] int _case_num, [In] int _case_cmpnt = 1);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData DynValue([In] int _bar_num, [In] double _pos, [In] int _case_num, [In] int _mode);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData DynCombValue([In] int _bar_num, [In] double _pos, [In] int _case_num, [In] IRobotModeCombinationType _mode_cmb);
    }
}
