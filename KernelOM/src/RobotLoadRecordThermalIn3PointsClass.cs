/*
 * Wraps a native thermal load record built from indexed points. It has the same six members and
 * the same dispatch IDs as the three-point record wrapper, only under its own Guid and interfaces.
 * Every method is an extern COM call. Points move as three doubles picked by an int index, values
 * use a short identifier, and limits are exchanged as a layer interface.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("DFE910CA-2A7F-465C-8190-F70184FEE55D")]
    public class RobotLoadRecordThermalIn3PointsClass : IRobotLoadRecordThermalIn3Points, RobotLoadRecordThermalIn3Points, IRobotLoadRecordCommon
    {
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetValue([In] short val_id);
        /// <summary>
        /// The coordinates come back only through the out parameters. The int return value is
        /// separate from them and is produced by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern int GetPoint([In] int which_point, out double _x, out double _y, out double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030000)]
        public virtual extern void SetPoint([In] int which_point, [In] double _x, [In] double _y, [In] double _z);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
