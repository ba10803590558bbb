/*
 * Declares a COM interface over a material database. It lists material names as a RobotNamesArray,
 * either all of them or by IRobotMaterialType, loads a database from a file path or by name, and
 * reads or sets the default material name for each type. Strings cross the COM boundary as BSTRs.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("DAFFB355-9114-49ED-B782-EF2421A90859"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMaterialDatabase
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray GetAll();
        /// <summary>
        /// IRobotMaterialType includes I_MT_ALL, with value 0, alongside the specific material
        /// types.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray Get([In] IRobotMaterialType mater_type);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        int Load([In, MarshalAs(UnmanagedType.BStr)] string dbase_name);
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDefault([In] IRobotMaterialType _mater_type);
        /// <summary>
        /// This setter returns nothing, so a failure shows up only as an exception raised from the
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)]
        void SetDefault([In] IRobotMaterialType _mater_type, [MarshalAs(UnmanagedType.BStr), In] string _mater_name);
    }
}
