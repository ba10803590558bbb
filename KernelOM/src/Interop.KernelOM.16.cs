/*
 * Declares managed wrappers for COM coclasses so .NET code can create and call objects of the
 * KernelOM object model: best-result parameter sets, a code report, a column-load collection, two
 * required-reinforcement engines, a family of per-code reinforcement data objects, and
 * adjoining-member classes. Each class is a ComImport type with no method bodies, so every call is
 * forwarded by the runtime's interop layer to the COM object through the interfaces the class
 * lists. Strings cross the boundary as BSTRs, and object results come back as interface pointers
 * wrapped in runtime callable wrappers. Because no member uses PreserveSig, a failing HRESULT from
 * any call is raised as an exception instead of being returned. The classes hold no managed state,
 * so every value they read or change lives in the COM object.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// Imports a COM coclass whose Guid is the CLSID used for activation when code writes new
    /// RBestResultsClass(). The FCanCreate flag marks it as creatable in the type library; only
    /// RBestResultsClass, RDimAdjoinAutomatClass and RDimAdjoinParamsClass carry it here.
    /// ClassInterfaceType.None means no class interface is generated, so calls reach the object
    /// only through IRBestResults and RBestResults. The members store and query values of three
    /// kinds, double, int and string, each keyed by an integer param_id, with get, set, clear and
    /// validity-check calls for each kind.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ED4E2810-36B0-4BDC-BE94-E726D811F592")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RBestResultsClass : KernelOM.IRBestResults, RBestResults
    {
        /// <summary>
        /// The value comes back through the out parameter. The int return is the COM method's own
        /// result and is separate from the HRESULT, which the runtime turns into an exception on
        /// failure, so a call that returns normally has not failed at the COM level. The out
        /// value's content when the int result signals something else is decided by the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetDouble([System.Runtime.InteropServices.InAttribute()] int param_id, out double _value);
        
        /// <summary>
        /// The double is passed by value and marked In only, so nothing is written back to the
        /// caller's variable. As with GetDouble, the int return is the method's own result and is
        /// not the HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetDouble([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] double _value);
        
        /// <summary>
        /// This has the same shape as GetDouble but uses a 32-bit int for the value. The integer
        /// store is addressed by the same kind of param_id, so a caller must use the getter that
        /// matches the kind under which the id was set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetInteger([System.Runtime.InteropServices.InAttribute()] int param_id, out int _value);
        
        /// <summary>
        /// This mirrors SetDouble for integers, and its int return is again the COM method's own
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetInteger([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] int _value);
        
        /// <summary>
        /// The out BSTR is allocated on the COM side; the marshaler copies it into a managed string
        /// and frees the BSTR, so the caller holds no unmanaged memory afterwards. If the COM side
        /// returns a null BSTR, _value arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetString([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _value);
        
        /// <summary>
        /// The managed string is converted to a BSTR that lasts only for the call. A null string is
        /// passed as a null BSTR, and what the COM object does with it is its own concern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetString([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _value);
        
        /// <summary>
        /// Clear takes no parameter id, unlike ClearInteger, ClearDouble and ClearString below,
        /// which each name a single id within one value kind.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This removes the integer entry for one param_id. It returns void, so there is no result
        /// code to check here; a COM failure surfaces only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearInteger([System.Runtime.InteropServices.InAttribute()] int param_id);
        
        /// <summary>
        /// This is the double counterpart of ClearInteger and has the same void, exception-only
        /// failure path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearDouble([System.Runtime.InteropServices.InAttribute()] int param_id);
        
        /// <summary>
        /// This is the string counterpart of ClearInteger. No BSTR crosses the boundary, because
        /// only the id is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearString([System.Runtime.InteropServices.InAttribute()] int param_id);
        
        /// <summary>
        /// The IsValid calls take a param_id and a candidate value, both marked In only, and report
        /// only through the int return. They are separate from the setters, so a caller wanting a
        /// check before storing must call IsValidDouble first and SetDouble afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int IsValidDouble([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] double _value);
        
        /// <summary>
        /// This is the integer form of the validity check, with the same In-only arguments and int
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000B)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int IsValidInteger([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] int _value);
        
        /// <summary>
        /// The candidate string is marshaled as a temporary BSTR, as in SetString, and the verdict
        /// comes back through the int return.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000C)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int IsValidString([System.Runtime.InteropServices.InAttribute()] int param_id, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _value);
    }
    
    /// <summary>
    /// Imports the report coclass. Each of its three members accepts one BSTR and returns nothing.
    /// It lacks the FCanCreate flag that RBestResultsClass carries.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("77557ADB-CBBA-4D4F-975E-5B92308AABF7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcrCodeReportClass : KernelOM.IRConcrCodeReport, RConcrCodeReport
    {
        /// <summary>
        /// The three Add methods share one signature and differ only in name and DispID, so
        /// late-bound callers that dispatch by DispID rely on 0x60020000 to 0x60020002 staying as
        /// declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddMessage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _message);
        
        /// <summary>
        /// The warning text is marshaled as a BSTR for the duration of the call only, so the
        /// caller's string is not retained by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddWarning([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _warning);
        
        /// <summary>
        /// The parameter is named _text rather than _error, but it is marshaled in the same way as
        /// the message and warning strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _text);
    }
    
    /// <summary>
    /// Imports the column-load collection coclass. It also implements
    /// System.Collections.IEnumerable, so C# foreach works over it through GetEnumerator. Entries
    /// are added with Add and cleared with RemoveAll.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6F3FFA09-E5D4-4045-BB16-FFAAF1003B1E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcrColumnLoadsClass : KernelOM.IRConcrColumnLoads, RConcrColumnLoads, System.Collections.IEnumerable
    {
        /// <summary>
        /// DISPID -4 is DISPID_NEWENUM, the standard id for a collection's enumerator. The
        /// EnumeratorToEnumVariantMarshaler wraps the returned IEnumVARIANT in a managed
        /// IEnumerator, so each element arrives typed as object and needs a cast before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes no arguments and returns an RConcrColumnLoad interface pointer, which the
        /// runtime wraps in a runtime callable wrapper. The new entry's data is reached through
        /// that returned object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RConcrColumnLoad Add();
        
        /// <summary>
        /// RemoveAll takes no arguments and returns nothing, and it is the only removal call this
        /// class declares.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
    
    /// <summary>
    /// Imports the member engine coclass. It pairs Calculate, which reports a bool, with
    /// GetCalculatedMembers, which hands back a RobotSelection. The DispIDs start at 0x60020001,
    /// not 0x60020000.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0325225F-3629-4EFA-8C21-E1DBD0AC5932")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcrMemberRequiredReinfEngineClass : KernelOM.IRConcrMemberRequiredReinfEngine, RConcrMemberRequiredReinfEngine
    {
        /// <summary>
        /// By COM interop default the bool crosses the boundary as a VARIANT_BOOL and is converted
        /// to a managed bool. This is the method's own result, so a failure at the HRESULT level
        /// throws instead of yielding false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Calculate();
        
        /// <summary>
        /// The RobotSelection comes back as an interface pointer because of MarshalAs(Interface) on
        /// the return value, and the caller receives a runtime callable wrapper around it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotSelection GetCalculatedMembers();
    }
    
    /// <summary>
    /// Imports a reinforcement data coclass that implements IRConcrReinforceData2. Its two
    /// direction members use DispIDs 0x6002000F and 0x60020010, which are the same values used by
    /// every per-code reinforcement data class below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B750123D-7D2F-4A18-86F5-E1E37EC3A034")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcrReinforceDataClass : KernelOM.IRConcrReinforceData2, RConcrReinforceData
    {
        /// <summary>
        /// This returns the direction kind as the IRConcrReinforceDirection result and writes three
        /// doubles into _x, _y and _z. All four values come back from a single COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// This takes the same four values that GetMainDirection yields, in the same order: the
        /// kind first, then the x, y and z components, all marked In only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the Main variant of the reinforcement data coclass. It declares the same
    /// GetMainDirection and SetMainDirection pair, with the same DispIDs, through
    /// IRConcrReinforceDataMain.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DFD0AB29-74A2-4385-9074-24CAACDA7048")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcrReinforceDataMainClass : KernelOM.IRConcrReinforceDataMain, RConcrReinforceDataMain
    {
        /// <summary>
        /// This has the same out pattern as RConcrReinforceDataClass.GetMainDirection: the kind is
        /// returned and three doubles are written to the out parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// This takes the kind plus three components, matching the getter's order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// Imports the slab engine coclass, which also raises COM events. ComSourceInterfaces names the
    /// source interface in a null-separated string closed by a double null. Implementing
    /// _IRConcrSlabRequiredReinfEngineEvents_Event exposes those events as .NET events, and
    /// subscribing makes the runtime connect a sink to the object's connection point.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("002A4DEF-0A67-4488-9AB3-F91636E25F5A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("KernelOM._IRConcrSlabRequiredReinfEngineEvents\0\0")]
    public class RConcrSlabRequiredReinfEngineClass : KernelOM.IRConcrSlabRequiredReinfEngine, RConcrSlabRequiredReinfEngine, _IRConcrSlabRequiredReinfEngineEvents_Event
    {
        /// <summary>
        /// By interop default this bool is marshaled as a VARIANT_BOOL, the same as the member
        /// engine's Calculate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Calculate();
        
        /// <summary>
        /// This differs from GetCalculatedMembers in name only: it returns a RobotSelection as an
        /// interface pointer with the same DispID, 0x60020002.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RobotSelection GetCalculatedPanels();
    }
    
    /// <summary>
    /// Imports the ACI318-named reinforcement data coclass. On top of the direction pair it adds
    /// two pairs of bar-dimension accessors keyed by IRConcrReinforceBarType. One pair uses
    /// IRConcr_ACI318_BarDim and the other uses IRConcr_ACI318_MetricBarDim.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3DA1997B-FCE0-4F09-A6EF-2B5C0817430C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_ACI318_ReinforceDataClass : KernelOM.IRConcr_ACI318_ReinforceData, RConcr_ACI318_ReinforceData
    {
        /// <summary>
        /// This has the same signature and DispID as the other reinforcement data classes, so code
        /// written against any of them can read the direction in the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        /// <summary>
        /// The setter takes the direction kind followed by x, y and z, as in the sibling classes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
        
        /// <summary>
        /// The bar-dimension members use DispIDs in the 0x6003 range, unlike the 0x6002 range of
        /// the direction pair, and each ID must stay unique within this class for late-bound
        /// dispatch. Here the value is an IRConcr_ACI318_BarDim enum passed In only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030013)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetBarDim([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceBarType _type, [System.Runtime.InteropServices.InAttribute()] IRConcr_ACI318_BarDim _val);
        
        /// <summary>
        /// This returns the IRConcr_ACI318_BarDim stored for the given bar type and is the read
        /// side of SetBarDim.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030014)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcr_ACI318_BarDim GetBarDim([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceBarType _type);
        
        /// <summary>
        /// This is the metric counterpart of SetBarDim. It takes an IRConcr_ACI318_MetricBarDim,
        /// which is a separate enum type from IRConcr_ACI318_BarDim, so values of one cannot be
        /// passed to the other without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030015)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMetricBarDim([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceBarType _type, [System.Runtime.InteropServices.InAttribute()] IRConcr_ACI318_MetricBarDim _val);
        
        /// <summary>
        /// This reads the metric dimension for a bar type. The parameter is named _bar_type rather
        /// than _type, but it has the same IRConcrReinforceBarType type as in the other three
        /// bar-dimension calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030016)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcr_ACI318_MetricBarDim GetMetricBarDim([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceBarType _bar_type);
    }
    
    /// <summary>
    /// This is the BAEL-named reinforcement data coclass. It declares only the shared direction
    /// pair, with DispIDs 0x6002000F and 0x60020010.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("00DDBECC-3DC4-48AC-B718-BC9DE5EBAB7D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_BAEL_ReinforceDataClass : KernelOM.IRConcr_BAEL_ReinforceData, RConcr_BAEL_ReinforceData
    {
        /// <summary>
        /// The direction kind is returned and the components are written to the three out
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the BS8110-named reinforcement data coclass, with the same direction pair as the
    /// BAEL class and no further members.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DFAFCAE9-FA8C-4ABB-A439-F7F11098C28D")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_BS8110_ReinforceDataClass : KernelOM.IRConcr_BS8110_ReinforceData, RConcr_BS8110_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the EC2-named reinforcement data coclass. Its declared members are identical to
    /// those of the BS8110 class apart from the interfaces it lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FFD9A00C-4C84-43D7-ACAB-42BB0A974BE9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_EC2_ReinforceDataClass : KernelOM.IRConcr_EC2_ReinforceData, RConcr_EC2_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the IS2000-named reinforcement data coclass, again declaring only GetMainDirection
    /// and SetMainDirection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7071AD9A-4D87-4B6D-AA22-B0DF123FF8CF")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_IS2000_ReinforceDataClass : KernelOM.IRConcr_IS2000_ReinforceData, RConcr_IS2000_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the PN84-named reinforcement data coclass, with the shared direction pair under the
    /// same DispIDs.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9AE613A8-ACF9-472D-9E11-C2F20399A36C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_PN84_ReinforceDataClass : KernelOM.IRConcr_PN84_ReinforceData, RConcr_PN84_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the PN99-named reinforcement data coclass. It is distinct from the PN84 class by its
    /// Guid and its interfaces only.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FED4B466-EFC9-42A5-985F-CF9B8806280E")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_PN99_ReinforceDataClass : KernelOM.IRConcr_PN99_ReinforceData, RConcr_PN99_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// This is the SNIP-named reinforcement data coclass, the last of the per-code classes that
    /// share the direction pair.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B6CF10A1-6DBE-4A2F-B14A-8BBCBDB69303")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RConcr_SNIP_ReinforceDataClass : KernelOM.IRConcr_SNIP_ReinforceData, RConcr_SNIP_ReinforceData
    {
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRConcrReinforceDirection GetMainDirection(out double _x, out double _y, out double _z);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainDirection([System.Runtime.InteropServices.InAttribute()] IRConcrReinforceDirection dir_type, [System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
    
    /// <summary>
    /// Imports a creatable coclass marked FCanCreate. Select takes a buckling data type and a
    /// member number, and GetTree_A and GetTree_B each return an RDimAdjoinBranch for a branch
    /// number.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C5C11C93-EFD4-4F6B-BF16-7AC68FFC3652")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RDimAdjoinAutomatClass : KernelOM.IRDimAdjoinAutomat, RDimAdjoinAutomat
    {
        /// <summary>
        /// Both arguments are passed In only and nothing is returned, so any effect of Select is
        /// visible only through later calls on the same object. The first parameter is named Type,
        /// which is legal in C# because it is not a keyword.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Select([System.Runtime.InteropServices.InAttribute()] IRDimMembDefBucklingDataType Type, [System.Runtime.InteropServices.InAttribute()] int membNo);
        
        /// <summary>
        /// The DispID jumps from 0x60020000 to 0x6002000E. The branch comes back as an interface
        /// pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000E)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RDimAdjoinBranch GetTree_A([System.Runtime.InteropServices.InAttribute()] int BranchNo);
        
        /// <summary>
        /// This has the same signature as GetTree_A under the next DispID, 0x6002000F. The two
        /// differ only in which tree the COM object reads from.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000F)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern RDimAdjoinBranch GetTree_B([System.Runtime.InteropServices.InAttribute()] int BranchNo);
    }
    
    /// <summary>
    /// Imports a creatable parameter coclass. Most of its values are read and written per member,
    /// keyed by an IRDimAdjoinMembNo, through matched Get and Set pairs. Two coordinate pairs carry
    /// a value together with an int flag, and Edit takes any IDispatch object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10D6B6F7-DC11-4FBA-A01F-12773ED3B235")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RDimAdjoinParamsClass : KernelOM.IRDimAdjoinParams, RDimAdjoinParams
    {
        /// <summary>
        /// Clear takes no arguments and returns nothing, and its DispID, 0x60020000, is the same
        /// value RBestResultsClass.Clear uses on its own interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020000)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This returns the int user number for the member selected by no. SetMemberUserNo is its
        /// write side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020001)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetMemberUserNo([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no);
        
        /// <summary>
        /// This writes usr_no for the member slot no, with both values passed In only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020002)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMemberUserNo([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] int usr_no);
        
        [System.Runtime.InteropServices.DispIdAttribute(0x60020003)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMomLenByMembList([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] RDimStream @in);
        
        /// <summary>
        /// This returns the moment of inertia for one member slot as a double, with no out
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020004)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetMomentOfInertia([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no);
        
        /// <summary>
        /// This writes val as the moment of inertia for slot no and is the counterpart of
        /// GetMomentOfInertia.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020005)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMomentOfInertia([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// The length getter has the same shape as GetMomentOfInertia: the slot goes in and a
        /// double comes out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020006)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetLength([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no);
        
        /// <summary>
        /// This sets the length for slot no, with DispID 0x60020007 following the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020007)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetLength([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        /// This returns the member's position as an IRDimAdjoinMembPos enum value keyed by slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020008)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRDimAdjoinMembPos GetMemberPosition([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no);
        
        /// <summary>
        /// This writes an IRDimAdjoinMembPos for the slot. Any int cast to the enum type passes
        /// through unchanged, because the marshaler does not check enum ranges.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020009)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMemberPosition([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembPos pos);
        
        /// <summary>
        /// This returns the support condition enum for the slot selected by no.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000A)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IRDimAdjoinMembSuppCond GetMemberSuppCond([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no);
        
        /// <summary>
        /// This writes the support condition for the slot. The value is passed In only, and there
        /// is no result to check apart from an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002000B)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMemberSuppCond([System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembNo no, [System.Runtime.InteropServices.InAttribute()] IRDimAdjoinMembSuppCond suppcond);
        
        /// <summary>
        /// Unlike the per-member getters, this takes no slot and returns both values through out
        /// parameters. The flag isRel is a plain int rather than a bool, so its values are whatever
        /// the COM side writes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetMainMembEqMInertiaCoord(out double ret, out int isRel);
        
        /// <summary>
        /// This takes the same double and int flag that GetMainMembEqMInertiaCoord yields, in the
        /// same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetMainMembEqMInertiaCoord([System.Runtime.InteropServices.InAttribute()] double val, [System.Runtime.InteropServices.InAttribute()] int isRel);
        
        /// <summary>
        /// This is the adjoining-member counterpart of GetMainMembEqMInertiaCoord and has the same
        /// two out parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020016)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetAdjoinMembEqMInertiaCoord(out double ret, out int isRel);
        
        /// <summary>
        /// This writes the adjoining-member coordinate and its int flag. Its DispID is 0x60020017,
        /// leaving a gap after the main-member pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60020017)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetAdjoinMembEqMInertiaCoord([System.Runtime.InteropServices.InAttribute()] double val, [System.Runtime.InteropServices.InAttribute()] int isRel);
        
        /// <summary>
        /// The object is marshaled as an IDispatch pointer. A COM object passes its own pointer, a
        /// managed object is given a COM-callable wrapper, and null passes a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6002001E)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Edit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object @in);
    }
}
