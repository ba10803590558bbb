/*
 * Declares a COM interface through which .NET code reads and writes a trapezoidal bar load record
 * held by a native object. Numeric fields are addressed by a short id, geometric limits pass as a
 * RobotGeoLayer, and indexed points carry three coordinates plus a fourth value. Every member is
 * implemented by the COM object, so no managed code runs behind these calls.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member declaration order fixes the vtable slot order, so reordering or inserting members
    /// sends early-bound calls to the wrong native method.
    /// </summary>
    [ComImport, Guid("6E7D485C-934E-4865-BDD9-561B19E355F7"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotLoadRecordBarTrapezoidal : IRobotLoadRecord2
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoLayer GetGeoLimits();
        [DispId(0x60040002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPoint([In] int _pt_idx, [In] double _px, [In] double _py, [In] double _pz, [In] double _x);
        [DispId(0x60040003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPoint([In] int _pt_idx, out double _px, out double _py, out double _pz, out double _x);
    }
}
