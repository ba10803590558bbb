/*
 * Declares a COM interface for a load record that carries a direction vector, a set of indexed
 * points and a separate set of indexed contour points. It also holds numeric fields addressed by
 * short id and geometric limits passed as a RobotGeoLayer. Each setter has a matching getter that
 * takes the same index and returns the same components through out parameters.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Late-bound callers reach members through these DispIds, so changing one sends the call to a
    /// different native member; the ids skip 0x60030006.
    /// </summary>
    [ComImport, Guid("D88696F0-9157-4116-9917-19AA4E14555B"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotLoadRecordInContour : IRobotLoadRecord
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        /// <summary>
        /// The vector crosses the COM boundary as three separate doubles passed by value, not as a
        /// structure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        void SetVector([In] double vx, [In] double vy, [In] double vz);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)]
        void GetVector(out double vx, out double vy, out double vz);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)]
        void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        /// <summary>
        /// Contour points have their own Set and Get pair, separate from SetPoint and GetPoint, and
        /// GetContourPoint returns no int result, unlike GetPoint.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        void SetContourPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetContourPoint([In] int which_point, out double _x, out double _y, out double _z);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoLayer GetGeoLimits();
    }
}
