/*
 * Declares a COM-imported class whose every method is extern, so the runtime forwards each call to
 * the native object created from the class Guid instead of running managed code. Numeric values
 * are read and written through a short identifier, and a geometric limit layer passes in and out
 * as a COM interface pointer.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("45BCF745-681A-4622-A31D-A05A4D94B4BB"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotLoadRecordClass : IRobotLoadRecord2, RobotLoadRecord, IRobotLoadRecordCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
        public virtual extern double GetValue([In] short val_id);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotGeoLayer GetGeoLimits();
        /// <summary>
        /// The layer is marshaled as an interface pointer, and the bool that comes back is produced
        /// by the native object, so callers should check it rather than assume the limits were
        /// applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern bool SetGeoLimits([In, MarshalAs(UnmanagedType.Interface)] RobotGeoLayer layer_def);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020007)]
        public virtual extern void SetValue([In] short val_id, [In] double val);
    }
}
