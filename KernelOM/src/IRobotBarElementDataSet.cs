/*
 * Declares a COM dual interface over a set of bar elements. An element is addressed either by its
 * index or by a bar index plus an element index within that bar.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [Guid("AEF3FDB7-9CA7-49D6-B7ED-342290E58686")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IRobotBarElementDataSet
    {
        /// <summary>
        /// The caller creates the RobotBarElementData and passes it in. As an [In] reference it
        /// cannot be replaced, so the call can act on it only through its interface.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetElem([In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotBarElementData _ret_data);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetBarNumber([In] int _bar_idx);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetElemCountForBar([In] int _bar_idx);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetElemForBar([In] int _bar_idx, [In] int _elem_idx, [In] [MarshalAs(UnmanagedType.Interface)] RobotBarElementData _ret_data);
    }
}
