/*
 * Declares a COM interface that loads a material's data by name from a database and saves it back.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("344FB6F0-6D35-4B9C-AF7F-1026C5312FD3")]
    public interface IRobotMaterialData
    {
        /// <summary>
        /// The name crosses to COM as a BSTR, and the int result is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020042)]
        int LoadFromDBase([In, MarshalAs(UnmanagedType.BStr)] string mater_name);
        [DispId(0x60020043), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveToDBase();
    }
}
