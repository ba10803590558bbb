/*
 * Exposes a slab's reinforcement to .NET as a COM interface: comment text, grouping settings, the
 * bar collection, and calls that remove, lock, freeze or strip parametric data. No member has a
 * managed body, so each call goes to the COM object behind the reference, either through the
 * vtable or through IDispatch with the listed dispatch IDs. Bars is the route to
 * IRConcrReinforcingBars and, from there, to single bars.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID requested from the COM object and must not change. Because the
    /// interface is dual, declaration order fixes the vtable slots, so adding or reordering members
    /// here shifts every later call.
    /// </summary>
    [Guid("893AFA2E-2925-4102-8625-9D934707FE57"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrReinforcement
    {
        [DispId(0x60020000)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020002)]
        int GroupingMethod { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] [param: In] set; }
        [DispId(0x60020004)]
        bool GroupGlobally { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)] [param: In] set; }
        [DispId(0x60020006)]
        IRConcrReinforcingBars Bars { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        bool LockRefresh([In] bool _lock);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)]
        bool Freeze([In] bool _freeze);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        void RemoveParametric();
        [DispId(0x6002000b)]
        bool IsFrozen { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)] get; }
    }
}
