/*
 * Declares a COM interface with four queries. Each takes a case number and a mode number and
 * returns an IRobotDisplacementData interface pointer, and the four differ only in which result
 * they fetch and in their DispId.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("26AB0EA7-BA2E-4C15-B192-F5F524BBDE7D"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMassSumServer
    {
        /// <summary>
        /// The runtime wraps the returned pointer in a callable wrapper, which keeps the native
        /// object alive while it is still referenced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Current([In] int case_num, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Relative([In] int case_num, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Total([In] int case_num, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData PartCoeff([In] int case_num, [In] int mode_num);
    }
}
