/*
 * Declares a COM interface that manages load records. Records are added from an
 * IRobotLoadRecordType, then fetched or removed by integer index, and are handed back as
 * IRobotLoadRecord interface pointers.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5E5E143E-270C-44FB-B795-D83CC35EBCFD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotLoadRecordMngr
    {
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int New([In] IRobotLoadRecordType record_type);
        /// <summary>
        /// The returned IRobotLoadRecord can be cast to a specific record interface, and that cast
        /// makes COM query the object for that interface's GUID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLoadRecord Get([In] int record_index);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete([In] int record_index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLoadRecord Create([In] IRobotLoadRecordType _load_type);
    }
}
