/*
 * Wraps a COM object with two get/set pairs of per-bar coefficients, each keyed by the same int
 * bar number and carrying a double. Every call is an extern forwarded by DispId to the object
 * created from the class Guid. Nothing is cached on the managed side, so each getter call crosses
 * into COM.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A0692E44-3A02-4D31-800D-4F22B1B4F337")]
    public class RobotSWCodeECParamsClass : RobotSWCodeECParams, IRobotSWCodeECParams
    {
        [DispId(0x6001005a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double WindBarCoeffGet([In] int _bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001005b)]
        public virtual extern void WindBarCoeffSet([In] int _bar_num, [In] double _coeff);
        [DispId(0x6001005c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double SnowBarCoeffGet([In] int _bar_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001005d)]
        public virtual extern void SnowBarCoeffSet([In] int _bar_num, [In] double _coeff);
    }
}
