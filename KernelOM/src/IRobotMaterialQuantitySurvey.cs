/*
 * Declares a COM interface that reports material quantities. It gives a name for an index, a
 * weight or a volume for an object type and entry, and the material type of an entry.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9135D963-FE71-4C5F-B6E7-C9F7DAEA04D3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotMaterialQuantitySurvey
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName([In] int _idx);
        /// <summary>
        /// The object argument is marshaled as a VARIANT, so either a boxed int or a string can
        /// cross, and the COM object decides which kinds it accepts.
        /// </summary>
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetWeight([In] IRobotObjectType _obj_type, [MarshalAs(UnmanagedType.Struct), In] object _idx_or_name);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double GetVolume([In] IRobotObjectType _obj_type, [MarshalAs(UnmanagedType.Struct), In] object _idx_or_name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        IRobotMaterialType GetType([MarshalAs(UnmanagedType.Struct), In] object _idx_or_name);
    }
}
