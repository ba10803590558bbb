/*
 * Declares managed views of a set of COM dual interfaces and the integer enums their members take.
 * IRConcrFooting is the root: its properties hand out sub-objects for geometry, ground levels,
 * loads, results, reinforcement pattern, materials and calculation options, and its methods act on
 * the whole footing. The remaining interfaces cover a required-reinforcement engine, a plate code
 * service and reinforcement main-direction data. Every member is an InternalCall with no managed
 * body, so each call goes through the runtime-callable wrapper to the COM object, and enum values
 * cross that boundary as plain integers.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with a fixed GUID lets the runtime match this interface to the COM object by that
    /// identifier. FDual|FDispatchable means members can be called through the vtable or through
    /// IDispatch by DispId. Member declaration order defines vtable slot order, so adding, removing
    /// or reordering members here breaks early-bound calls even when the DispIds stay unchanged.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("AF9044D0-5518-44B1-8CDB-0DFEA4E95A6C")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFooting {
        
        /// <summary>
        /// Each read of this property and of the sibling part properties below crosses into COM.
        /// MarshalAs Interface makes it come back as a runtime-callable wrapper over the interface
        /// pointer the COM object returns.
        /// </summary>
        [DispIdAttribute(1610743808)]
        IRConcrFootingGeometry Geometry {
            // InternalCall leaves the accessor without a managed body, and the runtime routes it
            // to the COM object. With no PreserveSig, a failing HRESULT surfaces as an exception,
            // and the declared type is the retval; this holds for every member in these
            // interfaces.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743809)]
        IRConcrFootingGround Ground {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743809)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743810)]
        IRConcrFootingLoads Loads {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743811)]
        IRConcrFootingResults Results {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743811)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743812)]
        IRConcrReinforcement Reinforcement {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743813)]
        IRConcrSteel Steel {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743813)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743814)]
        IRConcrConcrete Concrete {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743815)]
        IRConcrFootingCalculationOptions CalculationOptions {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743815)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610743816)]
        IRConcrFootingPattern Pattern {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// StructureUserNoCount is a short, matching the short index of the StructureUserNo indexer
        /// below. It uses DispId 1610743817, and the next member starts at 1610743819. Throughout
        /// these interfaces, read-write members advance the numbering by two and read-only ones by
        /// one.
        /// </summary>
        [DispIdAttribute(1610743817)]
        short StructureUserNoCount {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743817)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743817)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer as StructureUserNo to COM and to languages without C#
        /// indexers; in C# it is read and written as footing[idx]. Getter and setter share DispId
        /// 1610743819. Nothing on the managed side checks idx, so an out-of-range index is handled
        /// entirely by the COM object, or reaches the caller as an exception from its HRESULT.
        /// </summary>
        [IndexerNameAttribute("StructureUserNo")]
        [DispIdAttribute(1610743819)]
        int this[[InAttribute()] short nIdx] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743819)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743819)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Marshalled from a BSTR. Name has no setter, so it can only be read through this
        /// interface.
        /// </summary>
        [DispIdAttribute(1610743821)]
        string Name {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743821)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool without MarshalAs on a COM interface is marshalled as a 2-byte VARIANT_BOOL,
        /// where true is -1. This applies to IsActive and to every bool parameter and return value
        /// in these interfaces.
        /// </summary>
        [DispIdAttribute(1610743822)]
        bool IsActive {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743822)]
            get;
        }
        
        [DispIdAttribute(1610743823)]
        int UniqueId {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743823)]
            get;
        }
        
        /// <summary>
        /// The file name goes in as a BSTR. Success or failure comes back in the bool return, while
        /// a failing HRESULT still throws.
        /// </summary>
        [DispIdAttribute(1610743824)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CreateCalculationNoteRtf([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string _fileName);
        
        [DispIdAttribute(1610743825)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DisplayDrawing();
        
        [DispIdAttribute(1610743826)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispIdAttribute(1610743827)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CreateReinforcement();
        
        [DispIdAttribute(1610743828)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        /// The int result has no mapping to an enum here, so its meaning is set entirely by the COM
        /// object.
        /// </summary>
        [DispIdAttribute(1610743829)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int Verify([InAttribute()] bool _showErrors);
        
        /// <summary>
        /// Calculate returns its outcome as a bool. The _createReinforcement flag is passed by
        /// value as a VARIANT_BOOL.
        /// </summary>
        [DispIdAttribute(1610743830)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Calculate([InAttribute()] bool _createReinforcement);
        
        /// <summary>
        /// _selText is passed as a BSTR. The shown code does not parse or validate it; its format
        /// is up to the COM object.
        /// </summary>
        [DispIdAttribute(1610743831)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool CreateFromNodes([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string _selText);
        
        /// <summary>
        /// NumberOfElements is a read-write int that shares DispId 1610743832 between getter and
        /// setter. The next member therefore starts at 1610743834.
        /// </summary>
        [DispIdAttribute(1610743832)]
        int NumberOfElements {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743832)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743832)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The shown code states no unit or range for this double. Any value is passed through
        /// unchanged to the COM object.
        /// </summary>
        [DispIdAttribute(1610743834)]
        double FootRotation {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743834)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743834)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743836)]
        bool IsSelected {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743836)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743836)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Pairs two settable cover values with two read-only nominal ones. NominalCover and
    /// NominalPierCover have no setters, so this interface can only read them.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("B9C05B14-0E35-4B80-B9E6-DD03170B7753")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFootingCalculationOptions {
        
        [DispIdAttribute(1610743808)]
        double Cover {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743810)]
        double PierCover {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743812)]
        double NominalCover {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
        }
        
        [DispIdAttribute(1610743813)]
        double NominalPierCover {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743813)]
            get;
        }
    }
    
    /// <summary>
    /// Numbered from 1 with no zero member, so default(IRConcrFootingDimType), which is 0, names no
    /// dimension. Assign a member explicitly before passing a value to GetDim or SetDim.
    /// </summary>
    public enum IRConcrFootingDimType {
        
        I_CFDT_FOOT_DIM_A = 1,
        
        I_CFDT_FOOT_DIM_B = 2,
        
        I_CFDT_FOOT_DIM_H1 = 3,
        
        I_CFDT_FOOT_DIM_H2 = 4,
        
        I_CFDT_FOOT_DIM_H3 = 5,
        
        I_CFDT_FOOT_DIM_H4 = 6,
        
        I_CFDT_FOOT_DIM_EX = 7,
        
        I_CFDT_FOOT_DIM_EY = 8,
        
        I_CFDT_FOOT_DIM_AP = 9,
        
        I_CFDT_FOOT_DIM_BP = 10,
        
        I_CFDT_FOOT_DIM_L = 11,
        
        I_CFDT_FOOT_DIM_COL_A = 12,
        
        I_CFDT_FOOT_DIM_COL_B = 13,
    }
    
    /// <summary>
    /// Shape, Type and PierType are settable enums. ShutteringArea and ConcreteVolume can only be
    /// read, and the numeric dimensions go through the GetDim/SetDim pair keyed by
    /// IRConcrFootingDimType.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("A3C098C9-D4D4-41FB-A842-0D40A0E9621E")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFootingGeometry {
        
        [DispIdAttribute(1610743808)]
        IRConcrFootingShapeType Shape {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743810)]
        IRConcrFootingType Type {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read-only, with no setter. A caller can change ShutteringArea and ConcreteVolume only
        /// indirectly, through the other members.
        /// </summary>
        [DispIdAttribute(1610743812)]
        double ShutteringArea {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
        }
        
        [DispIdAttribute(1610743813)]
        double ConcreteVolume {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743813)]
            get;
        }
        
        /// <summary>
        /// Dimensions are read and written through one selector-keyed pair instead of one property
        /// per dimension. Adding a dimension therefore means adding an enum member with the COM
        /// side's integer, not a new interface member. For example,
        /// SetDim(IRConcrFootingDimType.I_CFDT_FOOT_DIM_A, v) passes the integer 1 and the double v
        /// across the boundary.
        /// </summary>
        [DispIdAttribute(1610743814)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double GetDim([InAttribute()] IRConcrFootingDimType _dimType);
        
        [DispIdAttribute(1610743815)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetDim([InAttribute()] IRConcrFootingDimType _dimType, [InAttribute()] double _val);
        
        /// <summary>
        /// PierType takes an IRConcrFootingPierType, whose members start at 1. Its default value of
        /// 0 names no pier type.
        /// </summary>
        [DispIdAttribute(1610743816)]
        IRConcrFootingPierType PierType {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Holds two read-write level values, each sharing one DispId between getter and setter.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("3BF4C354-F9C6-438E-9923-9C0A0FFA6294")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFootingGround {
        
        [DispIdAttribute(1610743808)]
        double SoilLevel {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743810)]
        double ColumnPierLevel {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Diameter and spacing values come in index-1 and index-2 pairs, with a minimum and a maximum
    /// spacing for each index. Nothing on the managed side enforces Min &lt;= Max; each setter
    /// passes its value straight to the COM object.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("A327D5B4-C605-451D-8CEE-6F0BE122CAEA")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFootingPattern {
        
        [DispIdAttribute(1610743808)]
        double Diameter1 {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743810)]
        double Diameter2 {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743812)]
        double Spacing1Min {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743814)]
        double Spacing2Min {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743814)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743816)]
        double Spacing1Max {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743816)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743818)]
        double Spacing2Max {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743818)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743818)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Starts at 1, so 0 is not a valid pier type.
    /// </summary>
    public enum IRConcrFootingPierType {
        
        I_CFT_FOOT_PIER_TYPE_PLAIN = 1,
        
        I_CFT_FOOT_PIER_TYPE_DOWELED = 2,
        
        I_CFT_FOOT_PIER_TYPE_BOLTED = 3,
        
        I_CFT_FOOT_PIER_TYPE_HINGE_1 = 4,
        
        I_CFT_FOOT_PIER_TYPE_HINGE_2 = 5,
        
        I_CFT_FOOT_PIER_TYPE_SOCKETED = 6,
    }
    
    /// <summary>
    /// AX and AY are read-write doubles. Further result values are reached through the val indexer,
    /// keyed by IRConcrFootResultType.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("ABB9225A-2B13-4456-9107-5E9BAB6CC0DF")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrFootingResults {
        
        [DispIdAttribute(1610743808)]
        double AX {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1610743810)]
        double AY {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743810)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer to COM as val; in C# it is results[type]. Both
        /// accessors share DispId 1610743812, and the enum key crosses the boundary as its integer
        /// value.
        /// </summary>
        [IndexerNameAttribute("val")]
        [DispIdAttribute(1610743812)]
        double this[[InAttribute()] IRConcrFootResultType _type] {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743812)]
            [param: In()]
            set;
        }
    }
    
    /// <summary>
    /// Starts at 1, so default(IRConcrFootingShapeType) is 0, which matches no shape.
    /// </summary>
    public enum IRConcrFootingShapeType {
        
        I_CFST_FOOT_SHAPE_RECT = 1,
        
        I_CFST_FOOT_SHAPE_TRAPEZOIDAL = 2,
        
        I_CFST_FOOT_SHAPE_TWO_CL = 3,
    }
    
    /// <summary>
    /// Has two members starting at 1, so a zero value matches neither.
    /// </summary>
    public enum IRConcrFootingType {
        
        I_CFT_FOOT_TYPE_FOOTING = 1,
        
        I_CFT_FOOT_TYPE_WALL = 2,
    }
    
    /// <summary>
    /// Calculate reports its outcome as a bool. GetCalculatedMembers returns a wrapper over a
    /// RobotSelection interface pointer. The DispIds here begin at 1610743809.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("1282955D-8CE1-463A-A7D4-6DE967910A4F")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrMemberRequiredReinfEngine {
        
        [DispIdAttribute(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool Calculate();
        
        [DispIdAttribute(1610743810)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSelection GetCalculatedMembers();
    }
    
    /// <summary>
    /// Starts at 0, so default(IRConcrMinimumReinforcementType) is I_CMRT_NONE.
    /// </summary>
    public enum IRConcrMinimumReinforcementType {
        
        I_CMRT_NONE = 0,
        
        I_CMRT_FOR_NONZERO_AS = 1,
        
        I_CMRT_FOR_WHOLE_PANEL = 2,
    }
    
    /// <summary>
    /// Both members are read-only. RobotVersion is marshalled from a BSTR, and ShowLongTermCracking
    /// from a VARIANT_BOOL.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("D49B958D-8E52-42A4-8659-8CC585E2E3CF")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrPlateCodeService2 {
        
        [DispIdAttribute(1610743808)]
        string RobotVersion {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743808)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispIdAttribute(1610743809)]
        bool ShowLongTermCracking {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(1610743809)]
            get;
        }
    }
    
    /// <summary>
    /// Numbered 0 through 3, so default(IRConcrReinforceBarType) is I_RBT_D1_TOP.
    /// </summary>
    public enum IRConcrReinforceBarType {
        
        I_RBT_D1_TOP = 0,
        
        I_RBT_D1_BOTTOM = 1,
        
        I_RBT_D2_TOP = 2,
        
        I_RBT_D2_BOTTOM = 3,
    }
    
    /// <summary>
    /// Starts at 1, so a zero value matches no calculation type.
    /// </summary>
    public enum IRConcrReinforceCalcType {
        
        I_CRCT_SIMPLE_BENDING = 1,
        
        I_CRCT_BENDING_COMPRESSION_TENSION = 2,
        
        I_CRCT_COMPRESSION_TENSION = 3,
    }
    
    /// <summary>
    /// GetMainDirection returns the direction kind as its result and fills three out doubles, which
    /// the caller passes with out. SetMainDirection takes the kind first and then the three
    /// coordinates. The shown code does not say which coordinates each kind uses.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E1D27C7F-0B64-4BF3-A33F-CEDA48D1E62F")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrReinforceData {
        
        [DispIdAttribute(1610743823)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [DispIdAttribute(1610743824)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetMainDirection([InAttribute()] IRConcrReinforceDirection dir_type, [InAttribute()] double _x, [InAttribute()] double _y, [InAttribute()] double _z);
    }
    
    /// <summary>
    /// A ComImport interface that extends another must redeclare the base members first, in base
    /// order, so its vtable begins with the same slots. The new keyword only hides the base
    /// declarations from the C# compiler. Reusing DispIds 1610743823 and 1610743824 keeps
    /// late-bound calls mapped to the same members.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("95296085-59EA-4953-9C80-0627283DD6BE")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrReinforceData2 : IRConcrReinforceData {
        
        [DispIdAttribute(1610743823)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [DispIdAttribute(1610743824)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetMainDirection([InAttribute()] IRConcrReinforceDirection dir_type, [InAttribute()] double _x, [InAttribute()] double _y, [InAttribute()] double _z);
    }
    
    /// <summary>
    /// Redeclares the two base members for the same vtable reason as IRConcrReinforceData2, with
    /// the same DispIds.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("E7D9E38D-A7DE-43CE-A4ED-C532A22D834A")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRConcrReinforceDataMain : IRConcrReinforceData {
        
        [DispIdAttribute(1610743823)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [DispIdAttribute(1610743824)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        new void SetMainDirection([InAttribute()] IRConcrReinforceDirection dir_type, [InAttribute()] double _x, [InAttribute()] double _y, [InAttribute()] double _z);
    }
    
    /// <summary>
    /// Numbered 0 through 5, so default(IRConcrReinforceDirection) is I_CRD_ALONG_X. Values are
    /// exchanged as integers with GetMainDirection and SetMainDirection.
    /// </summary>
    public enum IRConcrReinforceDirection {
        
        I_CRD_ALONG_X = 0,
        
        I_CRD_ALONG_Y = 1,
        
        I_CRD_ALONG_Z = 2,
        
        I_CRD_CARTESIAN_ALONG_VECTOR = 3,
        
        I_CRD_POLAR_POINT = 4,
        
        I_CRD_AUTOMATIC = 5,
    }
}
