/*
 * Wraps a native material record that can be filled from a material database by name and then
 * written back to that database, through two extern COM calls.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("CD3015F2-FA36-4E47-B126-E63A25DA3CEF"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotMaterialDataClass : IRobotMaterialData, RobotMaterialData
    {
        /// <summary>
        /// The name is marshaled as a BSTR, and the int result comes from the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020042)]
        public virtual extern int LoadFromDBase([In, MarshalAs(UnmanagedType.BStr)] string mater_name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020043)]
        public virtual extern void SaveToDBase();
    }
}
