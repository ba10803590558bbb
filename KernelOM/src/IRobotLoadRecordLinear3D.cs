/*
 * Declares a COM interface for a load record whose numeric fields are read and written by short id
 * and whose points are set and read by index as x, y, z values. It has the same member shape as
 * IRobotLoadRecordLinear but its own GUID.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID identifies the interface to COM, and casting an object to this type makes COM query
    /// it for this id.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("36859D6C-CE9E-4E8D-931E-E0ADD32F1BC9"), ComImport]
    public interface IRobotLoadRecordLinear3D : IRobotLoadRecord
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetValue([In] short val_id);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetValue([In] short val_id, [In] double val);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
    }
}
