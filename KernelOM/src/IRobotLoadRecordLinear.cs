/*
 * Declares a COM interface for a load record with numeric fields addressed by short id and points
 * written and read by index as x, y, z triples. It has no geometric-limit members.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1697E031-7D1D-4F8E-94BE-162DEDA3DA0A"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotLoadRecordLinear : IRobotLoadRecord
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        double GetValue([In] short val_id);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void SetValue([In] short val_id, [In] double val);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        /// <summary>
        /// Unlike GetPoint on the three-point record, this one returns void, so only the out
        /// coordinates carry data back.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
    }
}
