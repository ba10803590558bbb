/*
 * Wraps a COM object, marked creatable in its type-library flags, whose frames are read and
 * written by int index. The getter returns a frame as a COM interface wrapped for managed use, and
 * the setter passes one back as an interface pointer. Both calls forward by DispId.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A3B807E8-1D44-45EC-9132-4F58EC5D1CCE"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotSWStruct3DClass : RobotSWStruct3D, IRobotSWStruct3D
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotSWStruct3DFrame GetFrame([In] int _frame_idx);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void SetFrame([In] int _frame_idx, [In, MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DFrame _frame);
    }
}
