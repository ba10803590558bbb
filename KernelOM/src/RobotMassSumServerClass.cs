/*
 * Gives access to native mass-sum results through four extern COM calls. Each call takes a case
 * number and a mode number and returns an IRobotDisplacementData interface pointer, so callers
 * read current, relative, total and participation-coefficient data through the same result type.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("1FBF963B-7634-46C3-9870-AE09BCABE347"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotMassSumServerClass : IRobotMassSumServer, RobotMassSumServer
    {
        /// <summary>
        /// Both numbers are passed unchanged to the native object, and no range check happens on
        /// the managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Current([In] int case_num, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Relative([In] int case_num, [In] int mode_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Total([In] int case_num, [In] int mode_num);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData PartCoeff([In] int case_num, [In] int mode_num);
    }
}
