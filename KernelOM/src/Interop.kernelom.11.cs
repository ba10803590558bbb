/*
 * Declares three COM interfaces, for the variants named EC3, LRFD and NS34, that each expose one
 * member's design parameters as readable and writable properties. Every accessor has InternalCall
 * and no body, so each get or set goes straight through interop to the COM object behind the
 * runtime-callable wrapper, with no managed logic or caching in between. The three interfaces
 * share no base type and no state in this code. The same dispatch id names different properties in
 * each, and shared property names differ in type or position between them, so code spanning them
 * must treat each interface separately. These declarations impose no order of calls.
 */
namespace KernelOM {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface with the same IID,
    /// so the Guid must match the one the server's type library declares. FDual with FDispatchable
    /// marks it as callable both through its vtable and through IDispatch by dispatch id. With no
    /// InterfaceType attribute, the runtime treats the interface as dual, so early-bound calls
    /// reach the server by vtable slot in declaration order. Adding, removing or reordering
    /// properties here shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1D685F0A-75FF-4028-9236-D23859326492")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsEC3 {
        
        /// <summary>
        /// Dispatch id 1610743808 is hex 0x60020000 and is the first id in this interface. Each
        /// later property takes the previous id plus 2, so the property at zero-based position n
        /// has 1610743808 + 2n. For example, LoadLevel at position 4 gets 1610743808 + 8 =
        /// 1610743816, which matches its attribute below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        IRDimBuckDiagramEC3 BucklingDiagramY {
            // InternalCall means the runtime supplies the call and routes it to the COM object.
            // The return MarshalAs states interface-pointer marshaling explicitly, and the runtime
            // wraps the returned pointer in an object typed IRDimBuckDiagramEC3.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Both accessors carry the property's single dispatch id, and IDispatch tells reading
            // from writing by the invoke flags rather than by a separate id. The In attribute
            // passes the diagram to the COM side only, as an interface pointer.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Same shape as BucklingDiagramY at id 1610743808 + 2 = 1610743810. Both axes use the
        /// IRDimBuckDiagramEC3 type, so one diagram object type serves Y and Z, but each axis is
        /// read and assigned through its own property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        IRDimBuckDiagramEC3 BucklingDiagramZ {
            // A wrapper returned here holds a COM reference to the Z diagram until the runtime
            // releases it, so repeated reads can each hand back a wrapper over the server's
            // object.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Typed IRDimLoadTypeEC3. Unlike the diagram properties, it carries no MarshalAs, so the
        /// value crosses interop under that type's default marshaling rules.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        IRDimLoadTypeEC3 LoadTypeY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In marks the value as flowing only to the COM object; nothing is copied back into
            // the caller's variable after the set.
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Z-axis counterpart of LoadTypeY at id 1610743814. The interface offers no combined
        /// setter, so a caller changing both axes needs two separate calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        IRDimLoadTypeEC3 LoadTypeZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Selector typed IRDimLoadLevelEC3, declared just before its double companion
        /// LoadLevelValue. Nothing in this declaration ties the two together, so any link between
        /// the selector and the value lies in the COM implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        IRDimLoadLevelEC3 LoadLevel {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The double maps directly to an 8-byte COM floating-point value with no conversion. Its
        /// id 1610743818 is position 5 in the sequence: 1610743808 + 2 × 5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        double LoadLevelValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Diagram-typed coefficient for the lower flange, marshalled as an interface pointer like
        /// the buckling diagrams. Its numeric companion, LatCoeffLowerFlangeValue, is two positions
        /// later at id 1610743824 rather than next to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        IRDimLatBuckCoeffDiagramEC3 LatCoeffLowerFlange {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter hands the COM object an interface pointer to the caller's
            // IRDimLatBuckCoeffDiagramEC3 object. Its In attribute means no new reference is
            // passed back to the caller through this parameter.
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Upper-flange counterpart at id 1610743822. In this interface the lower flange comes
        /// before the upper one; IRDimMembParamsLRFD lists upper first and IRDimMembParamsNS34
        /// lists lower first, so position-based code cannot assume one order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        IRDimLatBuckCoeffDiagramEC3 LatCoeffUpperFlange {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Plain double at id 1610743824, read and written independently of the LatCoeffLowerFlange
        /// diagram property above it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        double LatCoeffLowerFlangeValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Upper-flange numeric value at id 1610743826, the last of the four flange properties that
        /// run from 1610743820 to 1610743826 in steps of 2.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double LatCoeffUpperFlangeValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Typed IRDimLaterBuckTypeEC3, while the LRFD and NS34 interfaces carry a property named
        /// LatBuck typed int. Code that moves this setting between variants has to convert between
        /// the two types.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        IRDimLaterBuckTypeEC3 LatBuckType {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Id 1610743830 here belongs to TensAreaNetGros. In IRDimMembParamsLRFD the same id
        /// belongs to FactAnetto, and in IRDimMembParamsNS34 TensAreaNetGros sits at 1610743834. A
        /// dispatch id is meaningful only together with the interface it came from.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        double TensAreaNetGros {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Double at id 1610743832. Its companion selector, YieldStrengthType, comes much later at
        /// 1610743848, and the two are assigned through separate calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        double YieldStrengthValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Declared double, at id 1610743834. In IRDimMembParamsNS34 the gamma properties are typed
        /// int instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        double MaterCoeffGamma0 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Id 1610743836 here, while the same id names TubeControl in IRDimMembParamsNS34. A
        /// late-bound call by id to the wrong interface would reach a different property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        double MaterCoeffGamma1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A C# bool marshalled as VARIANT_BOOL, a 16-bit value where true is -1 and false is 0;
        /// the runtime converts it in both directions. The LRFD and NS34 interfaces declare
        /// TubeControl as int, so one C# value cannot be assigned to all three without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        bool TubeControl {
            // The return MarshalAs sets VARIANT_BOOL for values coming back from the COM object,
            // so the getter yields true for any nonzero value the runtime receives under that
            // format.
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The parameter MarshalAs repeats VariantBool for the set direction, so both accessors
            // agree on the 16-bit format the server expects.
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            set;
        }
        
        /// <summary>
        /// Spelled BuckLengthCoeffY here but BuckLenghtCoeffY in the other two interfaces. C#
        /// callers and by-name IDispatch lookups must use each interface's own spelling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        double BuckLengthCoeffY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Z counterpart at id 1610743842, a double set independently of the Y coefficient.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        double BuckLengthCoeffZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Double at id 1610743844, readable and writable like the other numeric parameters; this
        /// declaration imposes no range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        double RelLimitDeflUy {
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The name is written RelLimitdeflUz with a lowercase d, unlike RelLimitDeflUy. C# is
        /// case-sensitive, so callers must match this exact spelling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        double RelLimitdeflUz {
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Typed IRDimYieldStrengthTypeEC3 with no MarshalAs, so it uses that type's default
        /// marshaling. It pairs by name with YieldStrengthValue at 1610743832.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        IRDimYieldStrengthTypeEC3 YieldStrengthType {
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last property of this interface, at 1610743808 + 2 × 21 = 1610743850, which makes 22
        /// properties in all. Like TubeControl, it crosses interop as VARIANT_BOOL in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        bool HotRolledPipes {
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)]
            set;
        }
    }
    
    /// <summary>
    /// A separate COM interface with its own IID. It does not derive from IRDimMembParamsEC3, so an
    /// object typed as one cannot be cast to the other unless the server implements both. Its 13
    /// properties run from id 1610743808 to 1610743832 in steps of 2, and its vtable order also
    /// follows this declaration.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("363B54F1-B888-489B-B395-D8E761EDD044")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsLRFD {
        
        /// <summary>
        /// Same name and id as the EC3 BucklingDiagramY, but typed IRDimBuckDiagramLRFD. A diagram
        /// object from one variant is not assignable here unless it also implements this type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        IRDimBuckDiagramLRFD BucklingDiagramY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Passes the caller's IRDimBuckDiagramLRFD object to the server as an interface
            // pointer, in one direction only.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        IRDimBuckDiagramLRFD BucklingDiagramZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Id 1610743812 is LoadTypeY in IRDimMembParamsEC3, but here it is this double
        /// coefficient. The first five properties share names and ids with IRDimMembParamsNS34.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double BuckLenghtCoeffY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Z coefficient at id 1610743814, the same id and spelling as in IRDimMembParamsNS34.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double BuckLenghtCoeffZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A plain 32-bit signed int with no MarshalAs. Any limit on which values are accepted lies
        /// in the COM implementation, not in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        int LatBuck {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Upper flange first at id 1610743818. IRDimMembParamsNS34 puts its lower-flange diagram
        /// first, at 1610743822, so the ids of these same-named properties differ between the two
        /// interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        IRDimLatBuckCoefDiagramLRFD LatBuckCoef_UppFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Lower-flange diagram at id 1610743820, marshalled as an interface pointer in both
        /// directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        IRDimLatBuckCoefDiagramLRFD LatBuckCoef_LowFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// User-defined double for the upper flange at id 1610743822, a separate value from the
        /// upper-flange diagram object at 1610743818.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        double UserDefLatBuckCoef_UppFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Lower-flange user value at id 1610743824. The flange properties keep the
        /// upper-then-lower order throughout this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        double UserDefLatBuckCoef_LowFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Only this interface has the LatBuckCbCoeffDiagram property, typed
        /// IRDimLatBuckCbCoeffDiagramLRFD. Neither other interface has a property by this name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        IRDimLatBuckCbCoeffDiagramLRFD LatBuckCbCoeffDiagram {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Numeric companion of LatBuckCbCoeffDiagram at id 1610743828, directly after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        double LatBuckCbCoeff {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Double at id 1610743830, the position that TensAreaNetGros holds in IRDimMembParamsEC3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        double FactAnetto {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last property here, at 1610743808 + 2 × 12 = 1610743832. Typed int rather than the bool
        /// used in IRDimMembParamsEC3, so it passes as a 32-bit integer with no VARIANT_BOOL
        /// conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        int TubeControl {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// A third independent interface with its own IID and 17 properties, ids 1610743808 to
    /// 1610743840. Its first five properties match IRDimMembParamsLRFD by name and id; after that
    /// the two orders diverge.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0DE4A570-134B-4BDB-A679-DAE47195595A")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRDimMembParamsNS34 {
        
        /// <summary>
        /// Typed IRDimBuckDiagramNS34, so diagram objects are specific to this variant as well.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        IRDimBuckDiagramNS34 BucklingDiagramY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Sends the caller's diagram to the server as an interface pointer, with no reference
            // returned through the parameter.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        IRDimBuckDiagramNS34 BucklingDiagramZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Spelled BuckLenghtCoeffY, as in IRDimMembParamsLRFD, at the same id 1610743812.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double BuckLenghtCoeffY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Z counterpart at id 1610743814.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double BuckLenghtCoeffZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// An int at id 1610743816, the last property that lines up with IRDimMembParamsLRFD; from
        /// the next property on, ids in the two interfaces name different members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        int LatBuck {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// At 1610743818 here but at 1610743816 in IRDimMembParamsEC3, and typed
        /// IRDimLoadLevelNS34, so the EC3 value type does not carry over.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        IRDimLoadLevelNS34 LoadLevel {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Double companion of LoadLevel at id 1610743820. As in EC3, nothing in this declaration
        /// ties it to the selector.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        double LoadLevelValue {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Lower flange first here at id 1610743822, where IRDimMembParamsLRFD has it second at
        /// 1610743820.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        IRDimLatBuckCoefDiagramNS34 LatBuckCoef_LowFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Upper-flange diagram at id 1610743824, typed IRDimLatBuckCoefDiagramNS34.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        IRDimLatBuckCoefDiagramNS34 LatBuckCoef_UppFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// User-defined lower-flange double at id 1610743826, following the lower-then-upper order
        /// of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double UserDefLatBuckCoef_LowFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Upper-flange user value at id 1610743828.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        double UserDefLatBuckCoef_UppFlan {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Typed IRDimLoadTypeNS34 with no MarshalAs, at id 1610743830. In EC3, LoadTypeY sits at
        /// 1610743812.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        IRDimLoadTypeNS34 LoadTypeY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Z counterpart at id 1610743832, set separately from LoadTypeY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        IRDimLoadTypeNS34 LoadTypeZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same name as in IRDimMembParamsEC3 but at id 1610743834 instead of 1610743830, so
        /// late-bound code must resolve the id per interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        double TensAreaNetGros {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// An int, as in IRDimMembParamsLRFD, but at id 1610743836 rather than 1610743832.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        int TubeControl {
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Typed int, unlike the double-typed gamma properties of IRDimMembParamsEC3. Code copying
        /// values between the two must convert, and the setter accepts only whole numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        int MatCoeffGammaM1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Last property, at 1610743808 + 2 × 16 = 1610743840, the seventeenth in this interface.
        /// It is also an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        int MatCoeffGammaM2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
