/*
 * Declares a COM dual collection of 16-bit span numbers that .NET code can enumerate with foreach,
 * read by index, count, append to and clear. It is the type returned by the Spans property of both
 * beam load interfaces. Add and RemoveAll are its only mutators.
 */
namespace KernelOM {
    using System;
    using System.Collections;
    using System.Runtime;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The interface derives from IEnumerable so that managed foreach and LINQ-to-objects casts can
    /// walk the COM collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("97D76F37-3E9C-4718-BB43-8715085562C0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSpanNumbers : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard id for a new enumerator. The custom marshaler turns the
        /// IEnumVARIANT the COM object returns into a managed IEnumerator, and new hides the
        /// inherited GetEnumerator so that this marshalled version is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes item the default member, so late-bound callers can index without naming
        /// it. The index is an int while each element is a short, and the interface sets no base or
        /// bounds for the index.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("item")]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        short this[[System.Runtime.InteropServices.InAttribute()] int index] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            get;
        }
        
        /// <summary>
        /// Count is an int, wider than the short elements it counts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        int Count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        /// <summary>
        /// Add takes one short and returns nothing, so the caller gets no status value; a failing
        /// HRESULT from the COM object surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        void Add(
                    [System.Runtime.InteropServices.InAttribute()] short _newVal);
        
        /// <summary>
        /// With the indexer read-only, calling RemoveAll and then Add for each wanted number is the
        /// only way this interface offers to change an entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        void RemoveAll();
    }
}
