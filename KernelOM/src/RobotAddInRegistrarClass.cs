/*
 * Declares a COM class found by its GUID; the FCanCreate flag marks it as creatable by clients,
 * and all three methods are extern calls to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0BAA1DD9-5F56-497C-BDE6-826FB9FB97F5")]
    public class RobotAddInRegistrarClass : IRobotAddInRegistrar, RobotAddInRegistrar {
        /// <summary>
        /// Register returns a bool, while Unregister returns nothing.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Register();
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Unregister();
        /// <summary>
        /// menu_name crosses as a BSTR and options as an interface pointer; the call returns a
        /// bool.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InstallMenu([In] [MarshalAs(UnmanagedType.BStr)] string menu_name, [In] [MarshalAs(UnmanagedType.Interface)] RobotCmdList options);
    }
}
