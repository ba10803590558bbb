/*
 * Declares a COM interface for a load record defined by indexed points, with numeric fields
 * addressed by short id, x, y and z per point index, and geometric limits passed as a
 * RobotGeoLayer. Its members and DispIds match IRobotLoadRecordIn3Points, but its GUID differs, so
 * COM treats the two as distinct interfaces.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("50451354-EB5B-4AD5-86D8-460B06AF4322")]
    public interface IRobotLoadRecordThermalIn3Points : IRobotLoadRecord
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        /// <summary>
        /// A failing HRESULT from the COM object is raised as an exception, so the bool result
        /// reaches the caller only on success.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoLayer GetGeoLimits();
    }
}
