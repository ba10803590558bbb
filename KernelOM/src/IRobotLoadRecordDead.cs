/*
 * Declares a COM interface, callable through both its vtable and IDispatch, for a load record. Its
 * numeric fields are read and written by short id, and its geometric limits are set or read as a
 * RobotGeoLayer interface pointer.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("42F9B769-0F65-44A0-9F1B-FB38FC804592"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotLoadRecordDead : IRobotLoadRecord2
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        /// <summary>
        /// The bool comes back from a COM boolean, and a failing HRESULT surfaces as an exception
        /// rather than as a false return.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotGeoLayer GetGeoLimits();
    }
}
