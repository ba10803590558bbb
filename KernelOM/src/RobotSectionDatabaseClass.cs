/*
 * Wraps a COM object with one call that returns a names-array object wrapped from a COM interface
 * pointer. It also has two loaders, each taking a BSTR string and returning an int from COM. All
 * three are extern calls forwarded by DispId to the object created from the class Guid.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3BD54C1A-91E3-487E-8D36-04CEB33B8415"), ClassInterface(ClassInterfaceType.None)]
    public class RobotSectionDatabaseClass : RobotSectionDatabase, IRobotSectionDatabase
    {
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray GetAll();
        [DispId(0x60010002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Load([In, MarshalAs(UnmanagedType.BStr)] string db_name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
        public virtual extern int LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
    }
}
