/*
 * Wraps a native material database through extern COM calls. It lists material names for all types
 * or for one type, reads and sets the default material for a type, and loads data either from a
 * file path or by database name. Strings cross the boundary as BSTRs, and name lists come back as
 * a RobotNamesArray interface.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("032EB01E-7032-4FFF-8614-02C4153DE4DB"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotMaterialDatabaseClass : IRobotMaterialDatabase, RobotMaterialDatabase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray GetAll();
        /// <summary>
        /// Unlike GetAll, this lists only the names that belong to the given material type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray Get([In] IRobotMaterialType mater_type);
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string, so the caller gets an
        /// ordinary string to keep.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDefault([In] IRobotMaterialType _mater_type);
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDefault([In] IRobotMaterialType _mater_type, [In, MarshalAs(UnmanagedType.BStr)] string _mater_name);
        /// <summary>
        /// The path and the database name are passed as BSTRs, and each load reports an int
        /// produced by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        public virtual extern int LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        public virtual extern int Load([In, MarshalAs(UnmanagedType.BStr)] string dbase_name);
    }
}
