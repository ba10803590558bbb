/*
 * Manages native load records by int index through extern COM calls. Records can be added with New
 * or Create, each taking a record type, then looked up with Get and removed with Delete. Get and
 * Create return the record as an IRobotLoadRecord interface pointer.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C00ECB99-4B6F-4AE6-984E-BACE2F76CE54"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordMngrClass : IRobotLoadRecordMngr, RobotLoadRecordMngr
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLoadRecord Get([In] int record_index);
        /// <summary>
        /// Create returns the record interface directly, whereas New returns only an int, so code
        /// that needs to edit the record right away can skip the Get call.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLoadRecord Create([In] IRobotLoadRecordType _load_type);
        /// <summary>
        /// Nothing here keeps indices held by callers in step after a Delete, so any index obtained
        /// earlier should be treated with care afterwards.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete([In] int record_index);
        [DispId(0x60020001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int New([In] IRobotLoadRecordType record_type);
    }
}
