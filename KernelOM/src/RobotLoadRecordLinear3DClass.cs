/*
 * Wraps a native load record made of indexed 3D points and short-keyed values, and each member is
 * an extern COM call. It has no geometric-limit members, so layer limits cannot be set through
 * this class.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C540B0E1-CF81-4F38-95EF-B2DC19BA1353"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordLinear3DClass : IRobotLoadRecordLinear3D, RobotLoadRecordLinear3D, IRobotLoadRecordCommon
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetValue([In] short val_id);
        /// <summary>
        /// This GetPoint returns void, unlike the int-returning version on the three-point records,
        /// so the out coordinates are the only thing it yields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
