/*
 * Declares a COM dual interface for one end of a bar. It covers labels attached per
 * IRobotLabelType and the end's offset. A label can be set by name, tested, fetched as an
 * IRobotLabel or by name alone, and removed. All labels can also be listed together as an
 * IRobotCollection.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("99A8DDB4-DB91-4EF2-A684-5B0D965F3745")]
    [ComImport]
    public interface IRobotBarEnd
    {
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLabel([In] IRobotLabelType lab_type, [In] [MarshalAs(UnmanagedType.BStr)] string lab_name);

        /// <summary>
        /// Returns an int rather than a bool, so callers compare it with zero.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HasLabel([In] IRobotLabelType lab_type);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveLabel([In] IRobotLabelType lab_type);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();

        /// <summary>
        /// The offset comes back as its own RobotBarEndOffsetData object.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarEndOffsetData GetOffsetValue();
    }
}
