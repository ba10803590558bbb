/*
 * Wraps a COM object that keeps values per int bar number through three get/set pairs. Two pairs
 * carry a double coefficient, and one carries a double location plus a bool flag. All calls are
 * extern and forwarded by DispId with no managed state, so each read crosses into the COM object.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("C3CC7D5A-72BA-46A3-9F8B-9F6DE29653A6"), ClassInterface(ClassInterfaceType.None)]
    public class RobotSWCodeFRParamsClass : RobotSWCodeFRParams, IRobotSWCodeFRParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010065)]
        public virtual extern double WindBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010066)]
        public virtual extern void WindBarCoeffSet([In] int bar_num, [In] double _coeff);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010067)]
        public virtual extern double SnowBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010068)]
        public virtual extern void SnowBarCoeffSet([In] int bar_num, [In] double _coeff);
        /// <summary>
        /// Unlike the coefficient getters, this read also takes a bool, which is passed straight to
        /// the COM object together with the bar number. The setter below takes the same bool after
        /// the location.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010069)]
        public virtual extern double IsolatedRoofGetLocation([In] int bar_num, [In] bool _relative);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001006a)]
        public virtual extern void IsolatedRoofSetLocation([In] int bar_num, [In] double _location, [In] bool _relative);
    }
}
