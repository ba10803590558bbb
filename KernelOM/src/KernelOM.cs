/*
 * Declares two COM interfaces through which managed code reads and writes member design parameters
 * held by an external COM component. No logic runs here: every accessor is implemented by the
 * runtime's COM interop layer, which forwards each get or set to the native object.
 * IRDimMembParamsBS59_2000 runs parallel to IRDimMembParamsBS59 but types several properties with
 * _2000 variants. It adds BuckCurveY, BuckCurveZ, LatBuckMltCoef, UserDefLatBuckMltCoef and
 * Avnet_per_Av_ratio, and swaps UnidirectionalBendigPipes for HotFinishedPipes. It drops
 * SlendCorrectionFactor_n and UserDefSlendCorrectionFactor_n. Callers get an instance by casting a
 * COM object to one of the interfaces, and early-bound calls depend on the order of members rather
 * than on their names.
 */
namespace KernelOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID that QueryInterface asks for when a COM object is cast to this
    /// type, so it has to match the ID the native component implements. ComImport means the runtime
    /// never supplies a managed implementation of its own. TypeLibType 4160 is
    /// TypeLibTypeFlags.FDispatchable (4096) plus FDual (64), marking a dual interface that can be
    /// reached both through its vtable and through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("A4DF5BF3-8099-4724-B8E0-AC6B4824150F")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRDimMembParamsBS59
    {
        
        /// <summary>
        /// Members of a ComImport interface take vtable slots in declaration order, getter before
        /// setter, after the IUnknown and IDispatch methods of a dual interface. Inserting,
        /// removing or reordering any property shifts every later slot, and calls then land on the
        /// wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        KernelOM.IRDimBuckDiagramBS59 BucklingDiagramY
        {
            // The get and set share one DispId, and IDispatch tells them apart only by the invoke
            // flag (property get versus property put). The getter hands back the native diagram
            // object wrapped for managed use.
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            // [param: In()] applies to the implicit value parameter and marks it as in-only, so
            // the marshaler passes it to the native setter and expects nothing back through it.
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DispIds advance by 2 per property, so the property declared at zero-based position N has
        /// 0x60020000 + 2N. For BucklingDiagramZ, N is 1, which gives 0x60020002.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        KernelOM.IRDimBuckDiagramBS59 BucklingDiagramZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// BuckLengthCoeffY is a plain double passed by value in both directions, so no wrapper
        /// object is involved, and the interface itself places no range check on the value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        double BuckLengthCoeffY
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The first four properties share names and DispIds with the _2000 interface (0x60020000
        /// to 0x60020006). From the next property on, the two numberings diverge.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        double BuckLengthCoeffZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LatBuckType has DispId 0x60020008 here, but BuckCurveY holds 0x60020008 in
        /// IRDimMembParamsBS59_2000. A DispId is therefore meaningful only together with the
        /// interface it was read from, and late-bound code that caches IDs must not reuse them
        /// across the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        KernelOM.IRDimLaterBuckTypeBS59 LatBuckType
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LatBuckLengthCoef_LowFlan and LatBuckLengthCoef_UppFlan have the same diagram interface
        /// type and differ only by DispId (0x6002000a versus 0x6002000c) and slot position.
        /// Swapping their declaration order would silently swap which native property each name
        /// reaches.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
        KernelOM.IRDimLatBuckLengthCoefDiagramBS59 LatBuckLengthCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
        KernelOM.IRDimLatBuckLengthCoefDiagramBS59 LatBuckLengthCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This double sits beside the diagram-typed LatBuckLengthCoef_LowFlan, but the interface
        /// states no link between the two. Setting one does not by itself set the other at this
        /// layer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
        double UserDefLatBuckLengthCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This is the _UppFlan counterpart of the property above. Its DispId 0x60020010 belongs to
        /// LatBuckLengthCoef_UppFlan in the _2000 interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        double UserDefLatBuckLengthCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// SlendCorrectionFactor_n exists only in this interface, so code handling both interfaces
        /// can reach it only through this type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        KernelOM.IRDimSlendCorrectionDiagramBS59 SlendCorrectionFactor_n
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// EqMomentFactor_my and EqMomentFactor_mz are typed IRDimEqUniformMomentDiagramBS59 here
        /// but IRDimCoefOfMomentDistrDiagramBS59_2000 in the _2000 interface. Their values are not
        /// interchangeable at compile time between the two interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        KernelOM.IRDimEqUniformMomentDiagramBS59 EqMomentFactor_my
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This has the same type as EqMomentFactor_my and is told apart only by DispId 0x60020016
        /// and its later slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        KernelOM.IRDimEqUniformMomentDiagramBS59 EqMomentFactor_mz
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DispId 0x60020018 is UserDefSlendCorrectionFactor_n here, while the same ID names
        /// UserDefLatBuckMltCoef in the _2000 interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
        double UserDefSlendCorrectionFactor_n
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// UserDefEqMomentFactor_my and UserDefEqMomentFactor_mz are doubles standing beside the
        /// diagram-typed EqMomentFactor_my and EqMomentFactor_mz. They are read and written
        /// independently of them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
        double UserDefEqMomentFactor_my
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
        double UserDefEqMomentFactor_mz
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Ae_per_Ag_ratio is 0x6002001e here and 0x60020022 in the _2000 interface, so the same
        /// name maps to different DispIds across the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
        double Ae_per_Ag_ratio
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// UnidirectionalBendigPipes is an int rather than a bool, so it marshals as a 32-bit
        /// integer, and the interface does not say which values are accepted. It is the last
        /// member, so appending a property after it leaves every existing slot and DispId
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
        int UnidirectionalBendigPipes
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// This interface carries the same COM attributes as the first one but its own GUID, so
    /// QueryInterface treats the two as distinct. An object may support either, both or neither,
    /// and casting to one it lacks throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("6E9DA3A9-1F0F-4433-A973-8B366BA4BA7D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRDimMembParamsBS59_2000
    {
        
        /// <summary>
        /// BucklingDiagramY here takes IRDimBuckDiagramBS59_2000, not IRDimBuckDiagramBS59, even
        /// though its name and DispId match the first interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        KernelOM.IRDimBuckDiagramBS59_2000 BucklingDiagramY
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        KernelOM.IRDimBuckDiagramBS59_2000 BucklingDiagramZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        double BuckLengthCoeffY
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        double BuckLengthCoeffZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// BuckCurveY and BuckCurveZ are new here and take 0x60020008 and 0x6002000a. This moves
        /// LatBuckType and every property after it 4 DispIds further (LatBuckType goes from
        /// 0x60020008 to 0x6002000c) and four vtable slots later than in the first interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        KernelOM.IRDimBuckCurveBS59_2000 BuckCurveY
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
        KernelOM.IRDimBuckCurveBS59_2000 BuckCurveZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LatBuckType takes IRDimLaterBuckTypeBS59_2000 here, so an object obtained through the
        /// first interface's LatBuckType does not type-check when assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
        KernelOM.IRDimLaterBuckTypeBS59_2000 LatBuckType
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// These two flange diagram properties keep the same order as in the first interface but
        /// sit 4 DispIds higher, at 0x6002000e and 0x60020010.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
        KernelOM.IRDimLatBuckLengthCoefDiagramBS59_2000 LatBuckLengthCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002000e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        KernelOM.IRDimLatBuckLengthCoefDiagramBS59_2000 LatBuckLengthCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
        double UserDefLatBuckLengthCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020012)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
        double UserDefLatBuckLengthCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020014)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// LatBuckMltCoef uses the same diagram interface type as EqMomentFactor_my and
        /// EqMomentFactor_mz below, and UserDefLatBuckMltCoef follows it as a double.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        KernelOM.IRDimCoefOfMomentDistrDiagramBS59_2000 LatBuckMltCoef
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
        double UserDefLatBuckMltCoef
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020018)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// This interface uses IRDimCoefOfMomentDistrDiagramBS59_2000 for the moment factors. The
        /// first interface uses IRDimEqUniformMomentDiagramBS59 instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
        KernelOM.IRDimCoefOfMomentDistrDiagramBS59_2000 EqMomentFactor_my
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001a)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
        KernelOM.IRDimCoefOfMomentDistrDiagramBS59_2000 EqMomentFactor_mz
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001c)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The user-defined moment factors are doubles at 0x6002001e and 0x60020020. The first
        /// interface uses those two IDs for Ae_per_Ag_ratio and UnidirectionalBendigPipes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
        double UserDefEqMomentFactor_my
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6002001e)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
        double UserDefEqMomentFactor_mz
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020020)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020022)]
        double Ae_per_Ag_ratio
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020022)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020022)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Avnet_per_Av_ratio has no counterpart in IRDimMembParamsBS59 and sits at 0x60020024,
        /// between Ae_per_Ag_ratio and HotFinishedPipes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020024)]
        double Avnet_per_Av_ratio
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020024)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020024)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// HotFinishedPipes is an int, like UnidirectionalBendigPipes in the first interface, and
        /// it is the last member at 0x60020026. Across both interfaces that comes to 17 properties
        /// (IDs 0x60020000 to 0x60020020) and 20 properties (IDs 0x60020000 to 0x60020026).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020026)]
        int HotFinishedPipes
        {
            [System.Runtime.InteropServices.DispIdAttribute(0x60020026)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x60020026)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
