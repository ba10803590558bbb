/*
 * Wraps a native load record described by a direction vector, indexed points and a separate set of
 * indexed contour points, together with the shared value and geometric-limit members. All calls
 * are extern COM calls. Reads return coordinates through out doubles and writes pass them as In
 * doubles. Points and contour points are reached through different methods, so code that handles
 * both kinds must call the matching pair.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E3233D8F-E063-496C-B7A9-087C9FB430F9"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotLoadRecordInContourClass : IRobotLoadRecordInContour, RobotLoadRecordInContour, IRobotLoadRecordCommon
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetValue([In] short val_id);
        /// <summary>
        /// The vector comes back as three separate components through out parameters, not as a
        /// single object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void GetVector(out double vx, out double vy, out double vz);
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        /// <summary>
        /// Unlike GetPoint, this contour accessor returns void, so the coordinates written to the
        /// out parameters are its only result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030005)]
        public virtual extern void GetContourPoint([In] int which_point, out double _x, out double _y, out double _z);
        /// <summary>
        /// The dispatch IDs for the limit members differ here from those in the three-point and
        /// general record classes, so a late-bound caller must use this class's numbers instead of
        /// reusing them.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030007)]
        public virtual extern bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetVector([In] double vx, [In] double vy, [In] double vz);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        /// <summary>
        /// Contour points are stored apart from the points set through SetPoint, and the index is
        /// passed to the native object without any managed-side range check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void SetContourPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
