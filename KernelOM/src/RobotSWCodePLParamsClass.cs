/*
 * Wraps a COM object keeping per-bar values, all keyed by an int bar number. It has two get/set
 * pairs for double coefficients and a set/get pair for a double location that also takes a bool
 * flag. Every member is an extern call that the runtime forwards by DispId to the COM object made
 * from the class Guid, and no value is held on the managed side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("407D2071-70F7-4817-B3F9-1A7062F1121A")]
    public class RobotSWCodePLParamsClass : RobotSWCodePLParams, IRobotSWCodePLParams
    {
        [DispId(0x6001002d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double WindBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001002e)]
        public virtual extern void WindBarCoeffSet([In] int bar_num, [In] double bar_coeff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001002f)]
        public virtual extern double SnowBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010030)]
        public virtual extern void SnowBarCoeffSet([In] int bar_num, [In] double bar_coef);
        /// <summary>
        /// The location is a double and the trailing bool is sent to COM unchanged. The getter
        /// below takes only the bar number and that same kind of bool.
        /// </summary>
        [DispId(0x60010031), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IsolatedRoofSetLocation([In] int bar_num, [In] double loc, [In] bool _relative);
        [DispId(0x60010032), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double IsolatedRoofGetLocation([In] int bar_num, [In] bool Relative);
    }
}
