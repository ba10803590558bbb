/*
 * Has the same four point and value members, with the same dispatch IDs, as the 3D linear record
 * wrapper, but uses a different Guid and interface set. Each call is forwarded as an extern COM
 * call, and it has no geometric-limit members.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("646BE4C8-2E5D-4C15-A23E-A3EB7B5C0887"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordLinearClass : IRobotLoadRecordLinear, RobotLoadRecordLinear, IRobotLoadRecordCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern double GetValue([In] short val_id);
        /// <summary>
        /// The three out doubles carry the whole result, because the method returns void.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern void GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
