/*
 * Mirrors the general load record wrapper with the same four members and the same dispatch IDs,
 * but under its own Guid and interface set. Each extern call goes straight to the native object,
 * and the DispId values let late-bound callers reach the same members by number.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9F63BE3F-12B5-49BC-A398-4EEC81CFF69A"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordDeadClass : IRobotLoadRecordDead, RobotLoadRecordDead, IRobotLoadRecordCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern double GetValue([In] short val_id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
        /// <summary>
        /// Attribute order inside the brackets has no effect, so this declaration binds exactly
        /// like its counterparts in the sibling record classes.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
