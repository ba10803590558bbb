/*
 * Declares a COM dual interface for a beam span. It exposes a read-write segment count with
 * indexed access to each IRConcrBeamSegment, a read-write Length, left and right
 * IRConcrBeamSupport objects, and a BSTR Name. Two read-only values, CalculationLength and
 * HasOpenings, are also exposed. Segments and supports come back as COM interface pointers wrapped
 * by the runtime and are edited through their own properties. No managed code checks ranges or
 * ties the count to the indexer.
 */
namespace KernelOM {
    using System.Runtime;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("423E7627-FB83-43D4-93BC-994F684E23B1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSpan {
        
        /// <summary>
        /// SegmentNumber is a settable short, the same width as the indexer key below, so both
        /// share the -32768..32767 range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        short SegmentNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The read-only indexer is named segment in metadata and takes DispId 1610743810, directly
        /// after SegmentNumber's pair. Having no setter, it returns a segment to edit rather than
        /// accepting a replacement, and Length's id steps by one to 1610743811.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("segment")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        KernelOM.IRConcrBeamSegment this[[System.Runtime.InteropServices.InAttribute()] short nSegmentNumber] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Length can be set, whereas CalculationLength below has only a getter, so the two cannot
        /// be assigned alike.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        double Length {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// LeftSupport and RightSupport are read-only, so a span's supports are changed through the
        /// returned IRConcrBeamSupport rather than swapped. Their ids, 1610743813 and 1610743814,
        /// each step by one because neither has a setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        KernelOM.IRConcrBeamSupport LeftSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// RightSupport mirrors LeftSupport with the next id and vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        KernelOM.IRConcrBeamSupport RightSupport {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Name is marshalled as a BSTR in both directions. The runtime converts it to and from a
        /// .NET string, and a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// CalculationLength exposes no setter; callers can only read the value the COM object
        /// reports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double CalculationLength {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
        }
        
        /// <summary>
        /// HasOpenings is read-only and the last member, closing the vtable at DispId 1610743818;
        /// new members belong after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        bool HasOpenings {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            get;
        }
    }
}
