/*
 * Declares a COM interface for a load record defined by numbered points. Numeric fields go through
 * GetValue and SetValue by short id, each point's x, y and z are written and read by index, and
 * geometric limits pass as a RobotGeoLayer interface pointer. No managed code runs behind these
 * members.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("73FCACA1-A839-4411-AC11-F6F70681AD38")]
    public interface IRobotLoadRecordIn3Points : IRobotLoadRecord
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        /// <summary>
        /// The three coordinates come back through out parameters filled by the COM object, and the
        /// int result is passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030003)]
        bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoLayer GetGeoLimits();
    }
}
