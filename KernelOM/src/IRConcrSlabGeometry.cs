/*
 * Reports a slab's shuttering area and concrete volume as doubles, reached through
 * IRConcrSlab.Geometry.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B1502B30-13FC-4658-AA4B-863DF0CA2895"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrSlabGeometry
    {
        /// <summary>
        /// Neither value has a setter, so this interface can only read them.
        /// </summary>
        [DispId(0x60020000)]
        double ShutteringArea { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; }
        [DispId(0x60020001)]
        double ConcreteVolume { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
    }
}
