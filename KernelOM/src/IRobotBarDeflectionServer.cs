/*
 * Declares a COM dual interface for reading bar deflection results, with each call returning a
 * RobotBarDeflectionData for one bar and one case. The variants differ only in how the result is
 * narrowed. The plain and maximum forms narrow it by a position along the bar, or take the
 * maximum. The Dyn forms add a mode number, and the DynComb forms add an
 * IRobotModeCombinationType. The Ex forms add a case component. The members have no managed
 * bodies, because the runtime routes every call to the COM object behind the interface.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("FFC74D87-D136-4283-8809-C1A8C17CDBDD")]
    [ComImport]
    public interface IRobotBarDeflectionServer
    {
        /// <summary>
        /// Arguments are bar number, case number, then position; the displacement server orders
        /// them differently, so calls cannot be copied between the two unchanged.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData Value([In] int bar_num, [In] int case_num, [In] double pos);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData MaxValue([In] int bar_num, [In] int case_num);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData DynValue([In] int bar_num, [In] int case_num, [In] int mode_num, [In] double pos);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData DynCombValue([In] int bar_num, [In] int case_num, [In] double pos, [In] IRobotModeCombinationType cmb);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData DynMaxValue([In] int bar_num, [In] int case_num, [In] int mode_num);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData DynCombMaxValue([In] int bar_num, [In] int case_num, [In] IRobotModeCombinationType cmb);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData ValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt, [In] double pos);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarDeflectionData MaxValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt);
    }
}
