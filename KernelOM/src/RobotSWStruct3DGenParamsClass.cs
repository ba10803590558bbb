/*
 * Wraps a creatable COM object that stores a purlin-parameters object per int bar number. The
 * setter hands one across as an interface pointer, and the getter returns one wrapped for managed
 * use. Both are extern calls forwarded by DispId, and nothing is kept on the managed side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("F9E4DC72-CDB8-4B23-90A2-2464F140FDB8"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class RobotSWStruct3DGenParamsClass : RobotSWStruct3DGenParams, IRobotSWStruct3DGenParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000b)]
        public virtual extern void SetPurlins([In] int _bar_num, [In, MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DPurlinGenParams _purlins_def);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000c)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotSWStruct3DPurlinGenParams GetPurlins([In] int _bar_num);
    }
}
