/*
 * Holds two cover values for a slab's calculation as read-write doubles, reached through
 * IRConcrSlab.CalculationOptions.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7D8EA31A-44FC-4DE8-9DCC-5A7092558E89"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrSlabCalculationOptions
    {
        /// <summary>
        /// Each getter and setter pair shares one dispatch ID. The values are plain doubles, and
        /// this interface declares no unit or range for them.
        /// </summary>
        [DispId(0x60020000)]
        double Cover { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] set; }
        [DispId(0x60020002)]
        double CoverLateral { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] set; }
    }
}
