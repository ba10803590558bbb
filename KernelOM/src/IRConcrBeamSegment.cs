/*
 * Declares a COM dual interface for a beam segment: a read-write section type and a read-write
 * double for each IRConcrBeamSectionDimType key, both passed straight to the COM object.
 */
namespace KernelOM {
    using System.Runtime;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7F8D2A32-A5B1-41BF-858E-E0CE82DA1DDB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSegment {
        
        /// <summary>
        /// SectionType accepts IRConcrBeamSectionType values 1 to 12; the default 0 is not a
        /// member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        KernelOM.IRConcrBeamSectionType SectionType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// IndexerName gives the indexer the metadata name Dim, matching the COM property at DispId
        /// 1610743810. C# callers still write, for example,
        /// segment[IRConcrBeamSectionDimType.I_BSD_BEAM_SECTION_DIM_B] = 0.3. The key is not
        /// checked here, so a cast integer outside 1..28 reaches the COM object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Dim")]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double this[[System.Runtime.InteropServices.InAttribute()] KernelOM.IRConcrBeamSectionDimType nType] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
