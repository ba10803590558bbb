/*
 * Declares managed wrappers for COM classes of the KernelOM library: project preferences,
 * pseudostatic force and reaction result servers, report items, RTF elements and templates, and
 * generic result queries with their parameters, rows and row sets. Each class is imported by its
 * GUID and has no managed bodies, because every method is extern with InternalCall and the runtime
 * forwards each call to the matching member of the COM interface the class implements. Strings
 * cross as BSTR, objects as VARIANT, IDispatch or IUnknown, and results as interface pointers. The
 * classes hold no managed fields, so any state lives in the COM objects. By their signatures, the
 * query classes fit together: a RobotResultQueryParams and a RobotResultRowSet are both handed to
 * RobotResultServerClass.Query, and the row set is then walked with MoveFirst and MoveNext.
 */
namespace KernelOM {
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("KernelOM._IRobotProjectPreferencesEvents\0\0")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("2C034CFF-47F4-496C-9BA4-A286B33D1143")]
    public class RobotProjectPreferencesClass : global::KernelOM.IRobotProjectPreferences, global::KernelOM.RobotProjectPreferences, global::KernelOM._IRobotProjectPreferencesEvents_Event {

        /// <summary>
        /// The class above names _IRobotProjectPreferencesEvents in ComSourceInterfaces, using that
        /// attribute's null-separated, double-null-terminated list format, and implements the
        /// matching _Event interface, so .NET code can subscribe to the COM object's events with
        /// +=. GetActiveCode takes an IRobotCodeType and returns a string; the runtime copies the
        /// returned BSTR into a managed string and frees the native one.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetActiveCode([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotCodeType code_type);

        /// <summary>
        /// Sets the active code for code_type by name. The string is marshalled as a BSTR for the
        /// duration of the call, and a null reference goes across as a null BSTR. The int result is
        /// not interpreted on the managed side, so its meaning comes from the COM server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SetActiveCode([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotCodeType code_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string code_name);

        /// <summary>
        /// Takes no arguments and returns nothing, so the only failure signal it can give is an
        /// exception: the runtime turns a failing HRESULT from the server into a COMException or a
        /// mapped exception type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();

        /// <summary>
        /// Number-based counterpart of GetActiveCode, keyed by the same IRobotCodeType value; the
        /// int result is copied back by value, so no string marshalling happens.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int GetActiveCodeNumber([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotCodeType _code_type);

        /// <summary>
        /// Number-based counterpart of SetActiveCode. Unlike SetActiveCode, which returns an int,
        /// this returns a bool, so code that uses both setters has to check their outcomes in
        /// different ways.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetActiveCodeNumber([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotCodeType _code_type, [global::System.Runtime.InteropServices.InAttribute()] int _code_number);

        /// <summary>
        /// Selects the current database of the given IRobotDatabaseType by name and returns a bool.
        /// With GetCurrentDatabase it mirrors the SetActiveCode/GetActiveCode pair, but it is keyed
        /// by database type instead of code type.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetCurrentDatabase([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotDatabaseType _db_type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _db_name);

        /// <summary>
        /// Reads back the name for the given database type. The [return: MarshalAs BStr] attribute
        /// makes the marshaller copy the returned BSTR into a managed string and release the native
        /// copy.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetCurrentDatabase([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotDatabaseType _db_type);
    }

    /// <summary>
    /// Wrapper for the COM class with the GUID below. With ComImport, calling new on this class
    /// asks COM to create an instance of that CLSID. ClassInterfaceType.None means no class
    /// interface is generated, so the members are reached through the implemented interfaces.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("0F720911-B59A-48EB-8A2D-C880DF8DA290")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotPseudostaticForceServerClass : global::KernelOM.IRobotPseudostaticForceServer, global::KernelOM.RobotPseudostaticForceServer {

        /// <summary>
        /// Returns force data for one node, one case and one mode number as a RobotForcesData
        /// interface wrapped by the runtime. All three indices are plain ints passed by value, and
        /// no range check is made on the managed side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotForcesData Value([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Uses the same node and case keys as Value, but the mode number is replaced by an
        /// IRobotModeCombinationType enum value, passed as its underlying integer.
        /// RobotReactionServerClass.DynCombValue follows the same pattern for reaction data.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotForcesData CombValue([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Reaction server whose members form a grid of variants. Value, Local, DDC and DDCLocal are
    /// keyed by node and case; Sum, DDCSum and SumForce are keyed by case alone. Each of these has
    /// an Ex form that adds a case component, a Dyn form that adds a mode number and a DynComb form
    /// that takes a mode combination type. Every member returns RobotReactionData, so callers read
    /// all variants with the same code.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("66648C92-BC69-4D37-9193-0D3AB2C4D986")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotReactionServerClass : global::KernelOM.IRobotReactionServer, global::KernelOM.RobotReactionServer {

        /// <summary>
        /// Base lookup of the grid, where node_num and case_num select the result. Local, DDC and
        /// DDCLocal below take exactly the same two keys and differ only in which COM member,
        /// identified by DispId, they reach.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData Value([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Takes the same keys and returns the same RobotReactionData type as Value, so replacing
        /// Value with Local at a call site compiles with no other change.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData Local([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Takes the same node and case keys as Value. Its extended forms below are DDCEx, DynDDC
        /// and DynCombDDC.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDC([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Joins the DDC and Local variants under the same two keys. Its extended forms are
        /// DDCLocalEx, DynDDCLocal and DynCombDDCLocal.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDCLocal([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Drops node_num, so the result is keyed by case alone. With DDCSum and SumForce it makes
        /// up the per-case group, which again has Ex, Dyn and DynComb forms.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData Sum([global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Per-case counterpart of DDC, taking only case_num like Sum.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDCSum([global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Third per-case variant with the same signature as Sum and DDCSum, so only the member
        /// name and its DispId decide which value the server returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData SumForce([global::System.Runtime.InteropServices.InAttribute()] int case_num);

        /// <summary>
        /// Adds case_cmpnt to Value's keys with a default of 1. The C# compiler fills in the
        /// default at each call site, so ValueEx(5, 2) compiles as ValueEx(5, 2, 1), and changing
        /// the default here does not affect callers that are already compiled.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData ValueEx([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int case_num, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of Local. The second parameter is named _case, not case_num, which matters for
        /// callers that pass arguments by name; for example, LocalEx(node_num: 3, _case: 4) sends
        /// component 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData LocalEx([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of DDC, with the same _case naming and case_cmpnt default of 1 as LocalEx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDCEx([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of DDCLocal. As with the other Ex members, leaving out case_cmpnt sends 1 to the
        /// server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDCLocalEx([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of Sum with no node argument, only _case and case_cmpnt defaulting to 1, so
        /// SumEx(7) reaches the server as case 7, component 1.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData SumEx([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of DDCSum, with the same two parameters and default as SumEx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DDCSumEx([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Ex form of SumForce and the last of the Ex group, with the same case and component keys
        /// as SumEx.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData SumForceEx([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int case_cmpnt=1);

        /// <summary>
        /// Dyn form of Value, taking node, case and mode_num. It mirrors
        /// RobotPseudostaticForceServerClass.Value, which takes the same three ints but returns
        /// RobotForcesData. Unlike the Ex members there is no default, so mode_num must always be
        /// supplied.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynValue([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Dyn form of Local, with the same node, _case and mode_num keys as DynValue.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynLocal([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Dyn form of DDC. All three indices are passed by value, and none is checked before the
        /// call reaches COM.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynDDC([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Dyn form of DDCLocal, completing the per-node Dyn group.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynDDCLocal([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Per-case Dyn form taking only _case and mode_num, so DynSum(2, 1) sends case 2 and mode
        /// 1 with no node.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynSum([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Dyn form of DDCSum, with the same two keys as DynSum.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynDDCSum([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// Dyn form of SumForce and the last of the Dyn group.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynSumForce([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] int mode_num);

        /// <summary>
        /// DynComb form of Value. The mode number is replaced by an IRobotModeCombinationType enum
        /// value, passed as its underlying integer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombValue([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// DynComb form of Local, taking node, _case and mode_cmb.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombLocal([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// DynComb form of DDC. As with CombValue on the force server, the combination is chosen by
        /// an enum rather than by a mode index.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombDDC([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// DynComb form of DDCLocal, completing the per-node DynComb group.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombDDCLocal([global::System.Runtime.InteropServices.InAttribute()] int node_num, [global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// Per-case DynComb form taking only _case and mode_cmb.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombSum([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// DynComb form of DDCSum, with the same two keys as DynCombSum.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombDDCSum([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);

        /// <summary>
        /// DynComb form of SumForce. It carries the highest DispId in the class and closes the grid
        /// of reaction variants.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReactionData DynCombSumForce([global::System.Runtime.InteropServices.InAttribute()] int _case, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Imported COM class for a single report item. Its two members return either a late-bound view
    /// object or the item's page template as a string.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("CDDE5977-B2D9-4304-B21F-D97436295DD1")]
    public class RobotReportItemClass : global::KernelOM.IRobotReportItem, global::KernelOM.RobotReportItem {

        /// <summary>
        /// Returns the view as an IDispatch pointer typed only as object. Callers must cast it to a
        /// known interface, which makes the runtime query the COM object and throw
        /// InvalidCastException if that fails, or use late binding through dynamic.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object CreateView();

        /// <summary>
        /// Returns the page template as a managed string copied from the returned BSTR; it takes no
        /// arguments.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string GetPageTemplate();
    }

    /// <summary>
    /// Imported COM class for a list of report items, where elements are fetched one at a time by
    /// index through Get.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("44E5A3B9-4DAC-48BB-9E4B-70627D4C8880")]
    public class RobotReportItemListClass : global::KernelOM.IRobotReportItemList, global::KernelOM.RobotReportItemList {

        /// <summary>
        /// Returns the element at _idx wrapped as RobotReportItem, the interface that
        /// RobotReportItemClass implements. No bounds check is made on the managed side, so the
        /// index base and the handling of an out-of-range index come from the COM server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.RobotReportItem Get([global::System.Runtime.InteropServices.InAttribute()] int _idx);
    }

    /// <summary>
    /// Imported COM class for an RTF report element whose content can be loaded from a path, reset,
    /// or saved to a path in a chosen output format.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("66E41F02-13A9-461C-8243-C0EEFF89CFD9")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotReportStdElementRtfClass : global::KernelOM.IRobotReportStdElementRtf, global::KernelOM.RobotReportStdElementRtf {

        /// <summary>
        /// Loads from _file_path, which is marshalled as a BSTR, and returns a bool that callers
        /// need to check to learn the outcome.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool LoadFromFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _file_path);

        /// <summary>
        /// Parameterless and returns nothing, so a failure can only show up as an exception raised
        /// from a failing HRESULT.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RestoreDefaults();

        /// <summary>
        /// Writes to _fpath in the format chosen by the IRobotOutputFileFormat enum and returns a
        /// bool. Both arguments are [In], so nothing is copied back to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveToFile([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string _fpath, [global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotOutputFileFormat _format);
    }

    /// <summary>
    /// Imported COM class that handles report templates by name: Find maps a name to an int, Get
    /// maps an int to a name, and Remove takes a name.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("296B7DE0-8443-4386-8677-B926A83134F4")]
    public class RobotReportTemplateMngrClass : global::KernelOM.IRobotReportTemplateMngr, global::KernelOM.RobotReportTemplateMngr {

        /// <summary>
        /// Returns the template name at idx as a string. It works in the opposite direction from
        /// Find, which takes a name and returns an int.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string Get([global::System.Runtime.InteropServices.InAttribute()] int idx);

        /// <summary>
        /// Takes tmpl_name as a BSTR and returns nothing, so a caller that needs to know whether
        /// the name exists can call Find first.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string tmpl_name);

        /// <summary>
        /// Looks up tmpl_name and returns an int. The managed side defines no sentinel for a
        /// missing name, so the value used for that comes from the COM server.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Find([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string tmpl_name);
    }

    /// <summary>
    /// Imported COM class holding query parameters keyed by IRobotResultParamType. Values travel as
    /// VARIANTs, so one setter and one getter serve every parameter type. An instance is passed as
    /// the first argument of RobotResultServerClass.Query.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("75851CFA-23A2-42D0-9168-E65419D09B13")]
    public class RobotResultQueryParamsClass : global::KernelOM.IRobotResultQueryParams, global::KernelOM.RobotResultQueryParams {

        /// <summary>
        /// Parameterless and returns nothing, so a failure can only show up as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();

        /// <summary>
        /// Stores _param_value under _param_id. The object is marshalled as a VARIANT
        /// (UnmanagedType.Struct), so its runtime type sets the VARIANT type: a boxed int goes as
        /// VT_I4, a double as VT_R8, a string as VT_BSTR and null as VT_EMPTY.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetParam([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotResultParamType _param_id, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object _param_value);

        /// <summary>
        /// Reports whether _param_id has a value, which lets callers test for it before reading it
        /// with GetParam.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsParamSet([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotResultParamType _param_id);

        /// <summary>
        /// Returns the stored VARIANT converted to a managed object. For example, VT_I4 comes back
        /// as a boxed int and VT_EMPTY as null, so callers must cast to the exact type that was
        /// stored.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetParam([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotResultParamType _param_id);
    }

    /// <summary>
    /// Imported COM class for one result row. TypeLibTypeFlags.FCanCreate marks the coclass as
    /// creatable. Values are addressed by an int result id, and GetValueType reports the type that
    /// GetValue will return.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("A09488B6-4669-487D-9FA6-DADD51BE9716")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class RobotResultRowClass : global::KernelOM.IRobotResultRow, global::KernelOM.RobotResultRow {

        /// <summary>
        /// Tests whether _result_id is available in this row. It uses the same int id as
        /// GetValueType and GetValue, so it can guard those calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsAvailable([global::System.Runtime.InteropServices.InAttribute()] int _result_id);

        /// <summary>
        /// Returns an IRobotUniversalResultType enum for _result_id, which lets callers choose how
        /// to cast the object that GetValue returns.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.IRobotUniversalResultType GetValueType([global::System.Runtime.InteropServices.InAttribute()] int _result_id);

        /// <summary>
        /// Returns the value for _result_id as a VARIANT converted to object. A VT_R8 value arrives
        /// as a boxed double and must be unboxed as double, since unboxing it as int or float
        /// throws.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetValue([global::System.Runtime.InteropServices.InAttribute()] int _result_id);

        /// <summary>
        /// Returns a row parameter keyed by IRobotResultParamType, the same key type as
        /// RobotResultQueryParamsClass.GetParam, also as a VARIANT converted to object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern object GetParam([global::System.Runtime.InteropServices.InAttribute()] global::KernelOM.IRobotResultParamType _result_param_id);
    }

    /// <summary>
    /// Imported, creatable COM class for a set of result rows. It also implements
    /// IRobotSerializable, so the set can be written to and read from a COM stream. It is the
    /// second argument of RobotResultServerClass.Query and is walked with MoveFirst and MoveNext.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("DBC60855-5F91-4772-8151-8B1DC13B5497")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class RobotResultRowSetClass : global::KernelOM.IRobotResultRowSet, global::KernelOM.RobotResultRowSet, global::KernelOM.IRobotSerializable {

        /// <summary>
        /// Positions on the first row and returns a bool that a caller can test before reading.
        /// MoveNext has the same shape, so the two together drive a loop over the set.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MoveFirst();

        /// <summary>
        /// Advances to the next row and returns a bool. With MoveFirst it gives a forward walk,
        /// since none of the members here steps back.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool MoveNext();

        /// <summary>
        /// Parameterless and returns nothing, so a failure can only show up as an exception.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();

        /// <summary>
        /// Comes from IRobotSerializable and, unlike the other members, carries no DispId. The
        /// destination is passed as a plain IUnknown pointer, so the argument must be a COM object
        /// or one the runtime can expose as one. The bool return reports the outcome.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Write([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);

        /// <summary>
        /// Counterpart of Write, also from IRobotSerializable and also without a DispId. The source
        /// is passed as IUnknown, and the bool return reports the outcome.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Read([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }

    /// <summary>
    /// Imported COM class whose member shown here runs a query built from a parameter object and a
    /// row set.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("54741629-3506-40D4-8EF8-C04218F3C439")]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotResultServerClass : global::KernelOM.IRobotResultServer, global::KernelOM.RobotResultServer {

        /// <summary>
        /// Takes _params and _ret_results as interface pointers. Both are marked [In], but because
        /// they are references to COM objects, the server can still change the objects they point
        /// to, so the row set may come back changed. The IRobotResultQueryReturnType result is an
        /// enum returned by value and can be checked before the rows are read.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern global::KernelOM.IRobotResultQueryReturnType Query([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::KernelOM.RobotResultQueryParams _params, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::KernelOM.RobotResultRowSet _ret_results);
    }
}
