/*
 * Wraps a COM object addressed in two ways. By int index, Get returns a name as a BSTR converted
 * to a managed string. By name, Find returns an int and Remove takes the name. Every call is
 * forwarded by DispId, and a string from Get has the same type that Find and Remove accept.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E03ACBFD-546E-4F4D-855D-51CAB5CF4B5F"), ClassInterface(ClassInterfaceType.None)]
    public class RobotScreenCaptureMngrClass : RobotScreenCaptureMngr, IRobotScreenCaptureMngr
    {
        [return: MarshalAs(UnmanagedType.BStr)][DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string Get([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.BStr)] string sc_name);
        [DispId(0x60010003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Find([In, MarshalAs(UnmanagedType.BStr)] string sc_name);
    }
}
