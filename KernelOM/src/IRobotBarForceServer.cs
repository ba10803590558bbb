/*
 * Declares a COM dual interface returning RobotBarForceData for a point on a bar under one case.
 * Each lookup has a continuous form taking a double position and a ByNPoints form taking a point
 * count plus an int point. The Ex forms add a case component, the Dyn forms add a mode number, and
 * the DynComb forms add an IRobotModeCombinationType. Every method takes the bar number and case
 * number first.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("6EC268B3-45D9-4286-A608-DED1F10934F1")]
    [ComImport]
    public interface IRobotBarForceServer
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData Value([In] int bar_num, [In] int case_num, [In] double Point);

        /// <summary>
        /// Here the point is an int that goes with no_points, not a double position, so passing a
        /// value such as 0.5 fails to compile.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData ValueByNPoints([In] int bar_num, [In] int case_num, [In] int no_points, [In] int Point);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData ValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt, [In] double Point);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData ValueByNPointsEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt, [In] int no_points, [In] int Point);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData DynValue([In] int bar_num, [In] int case_num, [In] int _mode, [In] double _point);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData DynValueByNPoints([In] int bar_num, [In] int case_num, [In] int _mode, [In] int no_points, [In] int _point);

        /// <summary>
        /// The combination type comes before the point here, whereas the deflection server's
        /// DynCombValue takes the position before it.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData DynCombValue([In] int bar_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb, [In] double _point);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarForceData DynCombValueByNPoints([In] int bar_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb, [In] int no_points, [In] int _point);
    }
}
