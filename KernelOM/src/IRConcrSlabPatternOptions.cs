/*
 * Selects a slab's reinforcement pattern through two enum properties, reached via
 * IRConcrSlab.PatternOptions.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("94E77FB6-F1FA-48C2-8944-1193794F0D83"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrSlabPatternOptions
    {
        /// <summary>
        /// ReinforcementType takes IRConcrSlabRnfType and ReinforcementSegment takes
        /// IRConcrSlabRnfSegmentType. Both cross COM as their int values, so a cast int outside 1
        /// to 3 or 1 to 2 still compiles and is sent as it is.
        /// </summary>
        [DispId(0x60020000)]
        IRConcrSlabRnfType ReinforcementType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [param: In] set; }
        [DispId(0x60020002)]
        IRConcrSlabRnfSegmentType ReinforcementSegment { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] [param: In] set; }
    }
}
