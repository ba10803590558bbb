/*
 * Wraps a reinforcement's bar collection as a COM interface that works with foreach, an int index,
 * Count, and Add, which builds a bar from a shape code, type, subtype and diameters.
 */
namespace KernelOM
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("C3487D64-6B4F-44D6-9387-41768F2652C5"), ComImport]
    public interface IRConcrReinforcingBars : IEnumerable
    {
        /// <summary>
        /// DispId -4 marks the COM new-enum member. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and new hides IEnumerable's method so that foreach
        /// binds here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default member, so late-bound callers can write bars(i);
        /// IndexerName gives it the name item.
        /// </summary>
        [IndexerName("item"), DispId(0)]
        IRConcrReinforcingBar this[[In] int index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020002)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }

        /// <summary>
        /// _bendDiam is optional and is sent as 0.0 when a caller omits it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        IRConcrReinforcingBar Add([In, MarshalAs(UnmanagedType.BStr)] string _shapeCode, [In] IRConcrBarType _type, [In] IRConcrBarSubtype _subType, [In] double _diameter, [In] double _bendDiam = 0.0);

    }
}
