/*
 * Wraps a COM list whose entries are reached by int index or by name. Get returns an entry name as
 * a BSTR. Find and the two add calls take a BSTR and return an int, while ChangeIndex and Remove
 * work on indices. Every call is an extern forwarded by DispId, and the entries live only on the
 * COM side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D90CB71E-B891-4AC8-8169-276DB632E0E6")]
    public class RobotSectionDatabaseListClass : RobotSectionDatabaseList, IRobotSectionDatabaseList
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Get([In] int idx);
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string db_name);
        /// <summary>
        /// The current index comes first and the target index second, and both are passed to COM
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
        public virtual extern void ChangeIndex([In] int cur_idx, [In] int new_idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern int Add([In, MarshalAs(UnmanagedType.BStr)] string db_name);
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int AddFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [DispId(0x60010006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int idx);
        /// <summary>
        /// Returns the entry at idx as a RobotSectionDatabase interface, the same type that
        /// RobotSectionDatabaseClass implements, so that class's load calls are reachable from
        /// here.
        /// </summary>
        [DispId(0x60010007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotSectionDatabase GetDatabase([In] int idx);
    }
}
