/*
 * Wraps a native load record that holds indexed points next to the shared value and
 * geometric-limit members. Every method is an extern COM call. Points are written as three
 * coordinates chosen by an int index and read back through three out doubles, while values still
 * go through a short identifier.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C3C06719-FC35-4EF8-8FBE-6E09A1FA90A4"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotLoadRecordIn3PointsClass : IRobotLoadRecordIn3Points, RobotLoadRecordIn3Points, IRobotLoadRecordCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern double GetValue([In] short val_id);
        /// <summary>
        /// The coordinates come back only through the out parameters, so callers must supply three
        /// variables. The int result is the native method's own return value and is separate from
        /// the coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        /// <summary>
        /// Nothing on the managed side checks which_point, so any range rule for the index is
        /// enforced, or not, by the native object.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
