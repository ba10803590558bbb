/*
 * Declares managed views of COM dual interfaces, and the integer enums their methods take and
 * return, so .NET code can drive an external COM object model. Every interface here is marked
 * ComImport, so the runtime supplies the implementation. A call on a managed reference goes
 * through a runtime-callable wrapper to the COM object, and the Guid serves as the interface
 * identifier queried when a COM object is cast to that interface. Every method is declared
 * InternalCall with a DispId, and its marshalling attributes convert BSTR strings, IDispatch and
 * interface pointers, and SAFEARRAYs at the boundary. No managed state is kept here; the enums
 * only carry the integer codes that cross that boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    /// <summary>
    /// Codes are explicit and not in numeric order: I_CT_CODE_COMBINATIONS is 9 although it is
    /// declared before the members valued 6, 7 and 8, so the server receives the number assigned
    /// here, not the member's position.
    /// </summary>
    public enum IRobotCodeType
    {
        I_CT_STEEL_STRUCTURES = 0,
        I_CT_STEEL_CONNECTIONS = 1,
        I_CT_TIMBER_STRUCTURES = 2,
        I_CT_RC_REAL_REINF = 3,
        I_CT_RC_THEORETICAL_REINF = 4,
        I_CT_FOUNDATIONS_DESIGN = 5,
        I_CT_CODE_COMBINATIONS = 9,
        I_CT_SNOW_WIND_LOADS = 6,
        I_CT_SEISMIC_LOADS = 7,
        I_CT_MOVING_LOADS = 8
    }

    /// <summary>
    /// Get returns each element as a late-bound IDispatch wrapped in an object, so the caller casts
    /// it to the interface it expects. That cast queries the COM object for the interface and
    /// throws InvalidCastException if the element does not support it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("89088886-6DE6-448F-BA9A-FA99339D48DF")]
    public interface IRobotCollection
    {
        /// <summary>
        /// DispId fixes the member identifier used for late-bound IDispatch calls; early-bound
        /// calls through the dual interface use the vtable slot given by declaration order instead.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Get([In] int idx);
    }

    /// <summary>
    /// Implicit numbering restarts twice: I_CBT_EFF, DEP, ACC and SPC get 0 to 3. I_CBT_ULS is then
    /// reset to 0, so ULS, SLS and ALS take 0, 1 and 2, and I_CBT_SLS_EC_FRE restarts at 4, giving
    /// QPR 5 and RAR 6. Each hidden name therefore equals one of ULS, SLS or ALS, so a switch
    /// cannot hold case labels for both names of one value.
    /// </summary>
    public enum IRobotCombinationType
    {
        /// <summary>
        /// FHidden only sets the hidden flag in type library metadata; C# can still name the
        /// member, and it compares equal to I_CBT_ULS.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_CBT_EFF,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_CBT_DEP,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        I_CBT_ACC,
        /// <summary>
        /// I_CBT_SPC is 3 and has no alias, because the later explicit values skip from 2 to 4.
        /// </summary>
        I_CBT_SPC,
        I_CBT_ULS = 0,
        I_CBT_SLS,
        I_CBT_ALS,
        I_CBT_SLS_EC_FRE = 4,
        I_CBT_SLS_EC_QPR,
        I_CBT_SLS_EC_RAR
    }

    /// <summary>
    /// Create takes the enum, while CreateExt takes the component type as a plain int alongside a
    /// name, so CreateExt gets no enum check from the compiler. Both return the new object as
    /// late-bound IDispatch for the caller to cast.
    /// </summary>
    [ComImport]
    [Guid("CAA834F3-C423-463B-8953-B3A48D2CF61A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotComponentFactory
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Create([In] IRobotComponentType _cmpnt_type);

        /// <summary>
        /// The name travels as a BSTR and the int is passed through unchanged, so an
        /// IRobotComponentType value must be cast to int before it is passed here.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateExt([In][MarshalAs(UnmanagedType.BStr)] string _extmdl_name, [In] int _cmpnt_type);
    }

    /// <summary>
    /// Values run implicitly from 1 to 19 (I_CT_EMITTER), jump to the explicit 201 to 213 for the
    /// joint loads, then restart at 29, so 20 to 28 and 58 to 200 carry no name here.
    /// </summary>
    public enum IRobotComponentType
    {
        I_CT_VALUES_ARRAY = 1,
        I_CT_NUMBERS_ARRAY,
        I_CT_NAMES_ARRAY,
        I_CT_OBJECTS_ARRAY,
        I_CT_GEO_POINT_2D,
        I_CT_GEO_POINT_3D,
        I_CT_GEO_CURVE_DIV,
        I_CT_GEO_SEGMENT,
        I_CT_GEO_SEGMENT_LINE,
        I_CT_GEO_SEGMENT_ARC,
        I_CT_GEO_OBJECT,
        I_CT_GEO_POLYLINE,
        I_CT_GEO_CONTOUR,
        I_CT_GEO_ARC,
        I_CT_GEO_CIRCLE,
        I_CT_GEO_SEGMENT_COLLECTION,
        I_CT_GEO_POINT_3D_COLLECTION,
        I_CT_GEO_LAYER,
        I_CT_EMITTER,
        /// <summary>
        /// The joint loads are numbered one by one, so reordering them leaves their codes intact,
        /// unlike the implicit runs before and after.
        /// </summary>
        I_CT_JOINT_LOAD = 201,
        I_CT_JOINT_KNEE_LOAD = 202,
        I_CT_JOINT_ANGLE_LOAD = 203,
        I_CT_JOINT_TUBE_LOAD = 204,
        I_CT_JOINT_PINNED_LOAD = 205,
        I_CT_JOINT_FIXED_LOAD = 206,
        I_CT_JOINT_GUSSET_SIMPLE_LOAD = 207,
        I_CT_JOINT_GUSSET_CROSS_LOAD = 208,
        I_CT_JOINT_GUSSET_FLANGE_LOAD = 209,
        I_CT_JOINT_BEAM_GIRDER_LOAD = 210,
        I_CT_JOINT_CONCRETED_LOAD = 211,
        I_CT_JOINT_SPLICE_LOAD = 212,
        I_CT_JOINT_TIE_LOAD = 213,
        /// <summary>
        /// Reset to 29; every member after it takes the previous value plus one, e.g.
        /// I_CT_MODIF_LATHE is 30, I_CT_OPER_MESHING 35 and I_CT_RESULT_QUERY_PARAMS 57. Inserting
        /// a member into this run shifts every later code and changes what the server receives.
        /// </summary>
        I_CT_MODIF_EXTRUSION = 29,
        I_CT_MODIF_LATHE,
        I_CT_MODIF_PYRAMID,
        I_CT_OPER_TRANSLATION,
        I_CT_OPER_SCALING,
        I_CT_OPER_ROTATION,
        I_CT_OPER_MESHING,
        I_CT_SPECTRAL_ANALYSIS_POINTS_COLLECTION,
        I_CT_SPECTRAL_ANALYSIS_SPECTRUM,
        I_CT_CASE_ANALYSIS_MODES_FILTER,
        I_CT_FE_RESULT_PARAMS,
        I_CT_RTF_VIEW,
        I_CT_POINTS_ARRAY,
        I_CT_EXTREME_PARAMS,
        I_CT_STRUCTURE_GEO_ANALYSER,
        I_CT_FE_EXTREME_PARAMS,
        I_CT_FE_MULTI_RESULT_TYPE,
        I_CT_SW_STRUCT3D_GEN_PARAMS,
        I_CT_SW_STRUCT3D_PURLIN_GEN_PARAMS,
        I_CT_SW_STRUCT3D,
        I_CT_SW_STRUCT3D_FRAME,
        I_CT_SW_STRUCT3D_ELEMENT,
        I_CT_VIEW_SCREEN_CAPTURE_PARAMS,
        I_CT_HTML_VIEW,
        I_CT_STRUCTURE_MERGE_DATA,
        I_CT_NUMBERS_DICTIONARY,
        I_CT_TABLE_SCREEN_CAPTURE_PARAMS,
        I_CT_PARAM_DEF,
        I_CT_RESULT_QUERY_PARAMS
    }

    public enum IRobotDAMAnalysisType
    {
        I_DAT_ANSI_AISC_360_10_LRFD,
        I_DAT_ANSI_AISC_360_10_ASD,
        I_DAT_USER_DEFINED
    }

    /// <summary>
    /// Early-bound calls through this dual interface use vtable slots in declaration order, so
    /// swapping Run and DeleteModel would invoke the other server method even though their DispIds
    /// differ.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("418F03F4-C755-40B1-92C8-33F2DEF28F20")]
    public interface IRobotDAMCalcModule
    {
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Run();

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteModel();
    }

    public enum IRobotDAMLateralLoadCombType
    {
        I_DLLCT_LATERAL_LOAD_DIR,
        I_DLLCT_ONE_DIR_ONLY,
        I_DLLCT_TWO_DIR_INDEPENDENTLY
    }

    [ComImport]
    [Guid("B99CC4CB-C7C7-4F3C-9523-6B3E4B680139")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotDAMParams
    {
        /// <summary>
        /// The parameters travel as a RobotNonlinearAnalysisParams interface pointer, not
        /// IDispatch, so the returned reference is already typed and needs no cast.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNonlinearAnalysisParams GetNLPDParams();

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetNLPDParams([In][MarshalAs(UnmanagedType.Interface)] RobotNonlinearAnalysisParams ret);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Update();
    }

    public enum IRobotDAMSteelMembersReductionType
    {
        I_DSMRT_FACTOR_0_8,
        I_DSMRT_FACTOR_0_8_AND_TAU_B,
        I_DSMRT_FACTOR_0_8_AND_NL_INCREASE
    }

    /// <summary>
    /// The IRobotLabelType argument selects which label each call reads, sets or removes. HasLabel
    /// returns an int rather than bool, and its values come from the COM server.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("8BAAC5F5-CE82-4A83-A28C-7C6C2BBA1518")]
    public interface IRobotDataObject
    {
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLabel([In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HasLabel([In] IRobotLabelType lab_type);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveLabel([In] IRobotLabelType lab_type);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In] IRobotLabelType lab_type);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In] IRobotLabelType lab_type);

        /// <summary>
        /// Elements of the returned collection come back as IDispatch through IRobotCollection.Get
        /// and must be cast by the caller.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();
    }

    /// <summary>
    /// Objects are addressed either singly by obj_num or in bulk through a RobotSelection passed as
    /// an interface pointer. Exist returns an int rather than bool.
    /// </summary>
    [ComImport]
    [Guid("703FEBD8-FB73-4C36-AD66-EFA6AC87565A")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotDataObjectServer
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Exist([In] int obj_num);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDataObject Get([In] int obj_num);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetMany([In][MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetAll();

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In] int obj_num);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteMany([In][MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetLabel([In][MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type, [In][MarshalAs(UnmanagedType.BStr)] string lab_name);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveLabel([In][MarshalAs(UnmanagedType.Interface)] RobotSelection obj_sel, [In] IRobotLabelType lab_type);
    }

    /// <summary>
    /// Starts at 1, so default(IRobotDatabaseType), which is 0, matches no named member. The same
    /// holds for IRobotComponentType, IRobotDialogId, IRobotDirectory, IRobotDirectoryExtension and
    /// IRobotExternalPreviewFormat.
    /// </summary>
    public enum IRobotDatabaseType
    {
        I_DT_SECTIONS = 1,
        I_DT_VEHICLE_LOADS,
        I_DT_STANDARD_LOADS,
        I_DT_BUILDING_SOILS,
        I_DT_BOLTS,
        I_DT_ANCHOR_BOLTS,
        I_DT_REINFORCING_BARS,
        I_DT_WIRE_FABRICS
    }

    /// <summary>
    /// X, Y and Z take 0, 1 and 2 implicitly, I_DRV_ENTIRE_STRUCTURE jumps to 15, and I_DRV_COEFF
    /// is pinned to 3; without that explicit value it would follow 15 and become 16.
    /// </summary>
    public enum IRobotDeadRecordValues
    {
        I_DRV_X,
        I_DRV_Y,
        I_DRV_Z,
        I_DRV_ENTIRE_STRUCTURE = 15,
        I_DRV_COEFF = 3
    }

    /// <summary>
    /// Implicit values 0 to 5 in the order UX, UY, UZ, RX, RY, RZ; reordering the members changes
    /// the integers passed across COM.
    /// </summary>
    public enum IRobotDegreeOfFreedom
    {
        I_DOF_UX,
        I_DOF_UY,
        I_DOF_UZ,
        I_DOF_RX,
        I_DOF_RY,
        I_DOF_RZ
    }

    public enum IRobotDialogId
    {
        I_DI_BAR_SECTIONS = 1,
        I_DI_SUPPORTS,
        I_DI_PANEL_THICKNESS
    }

    public enum IRobotDirectory
    {
        I_D_EXE = 1,
        I_D_RES,
        I_D_CONF,
        I_D_USER_CONF,
        I_D_TEMPLATE,
        I_D_HELP,
        I_D_USER_OUTPUT,
        I_D_MAIN,
        I_D_USER_MAIN,
        I_D_USER_PROJECTS,
        I_D_USER_TEMPLATE
    }

    /// <summary>
    /// Starts at 51 and counts up, so I_DE_USER_TEMPLATE is 54, and these codes do not overlap the
    /// 1 to 11 range of IRobotDirectory.
    /// </summary>
    public enum IRobotDirectoryExtension
    {
        I_DE_TEMPLATE = 51,
        I_DE_USER_CONF,
        I_DE_CONF,
        I_DE_USER_TEMPLATE
    }

    /// <summary>
    /// SetModeDamping, GetModeDamping and RemoveModeDamping each take the mode as an int, and the
    /// damping value crosses as a double.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("B2F8E4C0-FEDA-49CE-92AE-59E92DB81C9F")]
    public interface IRobotDynamicAnalysisDamping
    {
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetModeDamping([In] int _mode, [In] double _damp_value);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetModeDamping([In] int _mode);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveModeDamping([In] int _mode);

        /// <summary>
        /// The result arrives as a SAFEARRAY of VT_I4 and is marshalled into a new managed int[],
        /// so changes to that array do not reach the COM object.
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)]
        int[] GetModes();
    }

    /// <summary>
    /// Codes do not follow declaration order: I_DADT_VARIABLE is 3 and I_DADT_MODAL is 2, so code
    /// keyed on the integer must use these values, not positions.
    /// </summary>
    public enum IRobotDynamicAnalysisDampingType
    {
        I_DADT_NONE,
        I_DADT_CONSTANT,
        I_DADT_VARIABLE = 3,
        I_DADT_MODAL = 2
    }

    /// <summary>
    /// Value picks one mode by number, while CombValue takes an IRobotModeCombinationType in place
    /// of the mode number; both return a typed RobotEigenvalues interface for the case.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("CDB8AAFF-F9C7-4FBF-9103-DDE38B46FF96")]
    public interface IRobotEigenvaluesServer
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotEigenvalues Value([In] int case_num, [In] int mode_num);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotEigenvalues CombValue([In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Same pattern as the eigenvalue server, with a node number added in front of the case, and a
    /// typed IRobotDisplacementData returned.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("F15F279F-4FBC-429D-86DA-C1E8E20E4C64")]
    public interface IRobotEigenvectorsServer
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData Value([In] int node_num, [In] int case_num, [In] int mode_num);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotDisplacementData CombValue([In] int node_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }

    /// <summary>
    /// Explicit values break the declaration order: FRONTAL 0 and SKYLINE 1, then SPARSE 4 and
    /// SPARSE_M 5, then ITERATIVE reset to 2 and AUTO 3, and MULTI_THREADED 7. No member has the
    /// value 6.
    /// </summary>
    public enum IRobotEquationSolvingMethod
    {
        I_ESM_FRONTAL,
        I_ESM_SKYLINE,
        I_ESM_SPARSE = 4,
        I_ESM_SPARSE_M,
        I_ESM_ITERATIVE = 2,
        I_ESM_AUTO,
        I_ESM_MULTI_THREADED = 7
    }

    /// <summary>
    /// Both loaders return a bool; one selects by an int code number, the other by a name passed as
    /// a BSTR. IRobotEurocodeSteelDesignFactors declares the same pair with other DispIds, so the
    /// two are not interchangeable for late-bound calls.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("A8B8FB28-FE6E-4094-8DD3-4029A4B52CC0")]
    public interface IRobotEurocodeSteelConnectionFactors
    {
        [DispId(1610743828)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromCodeNumber([In] int _code_number);

        [DispId(1610743829)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromCode([In][MarshalAs(UnmanagedType.BStr)] string _code_name);
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("F622CFC2-39E8-49F0-93F8-FA45B08B6AEF")]
    public interface IRobotEurocodeSteelDesignFactors
    {
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromCodeNumber([In] int _code_number);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool LoadFromCode([In][MarshalAs(UnmanagedType.BStr)] string _code_name);
    }

    public enum IRobotExternalPreviewFormat
    {
        EPF_HTML = 1,
        EPF_MS_OFFICE,
        EPF_OPEN_OFFICE
    }

    /// <summary>
    /// MinValue and MaxValue take the same RobotExtremeParams interface, so one parameters object
    /// can be passed to both calls.
    /// </summary>
    [ComImport]
    [Guid("AA7EE2DB-78F1-4423-9EB2-3356D7397903")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRobotExtremeResultServer
    {
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotExtremeValue MinValue([In][MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotExtremeValue MaxValue([In][MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);
    }
}
