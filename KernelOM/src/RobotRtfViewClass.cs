/*
 * Exposes a COM object to managed code. Creating this class asks COM for the object registered
 * under the class Guid. Every member is an extern call that the runtime forwards to that object by
 * its DispId. Path strings are marshaled as BSTRs, and the second save argument crosses as a plain
 * int. No state is kept on the managed side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("172EDD82-6B2F-4881-9DE1-FD94180D01AD"), ClassInterface(ClassInterfaceType.None)]
    public class RobotRtfViewClass : RobotRtfView, IRobotRtfView
    {
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
        public virtual extern int SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string file_path, [In] int as_template);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
        public virtual extern int AppendFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void Evaluate();
    }
}
