/*
 * Wraps a COM object holding elements by int index. The setter passes an element across as an
 * interface pointer, and the getter returns one the same way. Because the class implements
 * RobotSWStruct3DFrame, an instance can be handed to RobotSWStruct3DClass.SetFrame.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4AD2BFCE-AB56-41F3-AE5F-CB1AF3D23BA4")]
    public class RobotSWStruct3DFrameClass : RobotSWStruct3DFrame, IRobotSWStruct3DFrame
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
        public virtual extern void SetElem([In] int _elem_idx, [In, MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DElement _elem);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotSWStruct3DElement GetElem([In] int _elem_idx);
    }
}
