/*
 * Declares managed views of COM dual interfaces, plus the integer enums passed through them. The
 * interfaces cover result row sets and queries, RTF views, seismic load-case settings, STR file
 * parameter reading and insertion, and per-bar wind and snow coefficients. No interface member has
 * a managed body: each InternalCall member is forwarded by the runtime's COM interop to the native
 * object, either through its vtable or through IDispatch with the given DispId. HRESULT
 * translation is left on, so a failing call throws, and the declared return type is the native out
 * value. Only enum numbers cross the boundary, so an explicit value must never change.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: early-bound calls go through vtable slots in declaration order, so inserting
    /// or reordering members shifts later calls onto different native methods.
    /// </summary>
    [ComImport, Guid("255ACC10-8881-4AF6-A91E-335F900C7334"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotResultRowSet
    {
        /// <summary>
        /// On COM interop interfaces a bool return marshals as VARIANT_BOOL by default, so native
        /// true (-1) arrives as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        bool MoveFirst();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        bool MoveNext();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Clear();
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("88E68B45-B0BE-4CFD-B678-804FBABFB98F")]
    public interface IRobotResultServer
    {
        /// <summary>
        /// The row set is an [In] argument, so the caller must create the RobotResultRowSet before
        /// calling. MarshalAs Interface passes each class-typed argument as its interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)]
        IRobotResultQueryReturnType Query([In, MarshalAs(UnmanagedType.Interface)] RobotResultQueryParams _params, [In, MarshalAs(UnmanagedType.Interface)] RobotResultRowSet _ret_results);
    }

    /// <summary>
    /// Listed out of numeric order. I_RST_NONE is 0, so default(IRobotResultStatusType) and an
    /// unset field read as I_RST_NONE.
    /// </summary>
    public enum IRobotResultStatusType
    {
        I_RST_AVAILABLE = 1,
        I_RST_NONE = 0,
        I_RST_OUT_OF_DATE = 2
    }

    [ComImport, Guid("4C881D31-94AA-420C-B8C8-D82E77849E60"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotRtfView
    {
        /// <summary>
        /// Each file method returns an int as the native out value. A failing HRESULT throws
        /// COMException instead, so no int comes back in that case.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        int LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        /// <summary>
        /// as_template is declared int, not bool, so it crosses as a raw 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        int SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string file_path, [In] int as_template);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        int AppendFromFile([In, MarshalAs(UnmanagedType.BStr)] string file_path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)]
        void Evaluate();
    }

    [ComImport, Guid("18F2EDBF-271A-4217-B789-3E5B451A647B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotSELFSeismicAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.Interface)]
        RobotDynamicAnalysisExcitationDirection GetExcitationDir();
    }

    [ComImport, Guid("DA8E5622-E11D-4C8F-98C1-338B0DA0D156"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotSELFSeismicEngine
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        int GenerateLoadCases();
    }

    /// <summary>
    /// No explicit values, so members are 0, 1 and 2 in declaration order. Inserting a member
    /// anywhere but the end renumbers those after it.
    /// </summary>
    public enum IRobotSELFSeismicLevelDefinitionMethod
    {
        I_SSLDM_AUTOMATIC,
        I_SSLDM_BY_Z_COORDINATE,
        I_SSLDM_BY_STOREY
    }

    /// <summary>
    /// Mixed implicit and explicit values: APPROXIMATE_BY_CODE is 0, PRECISE_MODAL is 2,
    /// PRECISE_MODAL_WITH_MASS follows it as 2 + 1 = 3, and USER_DEFINED is 1. The implicit member
    /// must stay directly after PRECISE_MODAL.
    /// </summary>
    public enum IRobotSELFSeismicTBaseMethod
    {
        I_SSTBM_APPROXIMATE_BY_CODE,
        I_SSTBM_PRECISE_MODAL = 2,
        I_SSTBM_PRECISE_MODAL_WITH_MASS,
        I_SSTBM_USER_DEFINED = 1
    }

    /// <summary>
    /// Numbering starts at 1, so default of this type is 0, which names no member; assign a site
    /// class explicitly before passing it.
    /// </summary>
    public enum IRobotSELFSeismic_ASCE_7_10_SiteClassType
    {
        I_SSSCT_ASCE_7_10_A = 1,
        I_SSSCT_ASCE_7_10_B = 2,
        I_SSSCT_ASCE_7_10_C = 3,
        I_SSSCT_ASCE_7_10_D = 4,
        I_SSSCT_ASCE_7_10_E = 5,
        I_SSSCT_ASCE_7_10_F = 6
    }

    /// <summary>
    /// Out of numeric order, values 1 to 4. The AS_1170_4 and EC_8 structure types use the same
    /// numbers for matching names, but they are distinct types and need explicit casts between
    /// them.
    /// </summary>
    public enum IRobotSELFSeismic_ASCE_7_10_StructureType
    {
        I_SSST_ASCE_7_10_BRACED_STEEL_FRAMES = 3,
        I_SSST_ASCE_7_10_CONCRETE_FRAMES = 2,
        I_SSST_ASCE_7_10_OTHER_STRUCTURE_SYSTEM = 4,
        I_SSST_ASCE_7_10_STEEL_FRAMES = 1
    }

    /// <summary>
    /// Values 1 to 12 are assigned out of declared order: I_SSPT_AS_1170_4_1_2500 is 1 and
    /// I_SSPT_AS_1170_4_1_20 is 12. No member is 0, so default(T) names none.
    /// </summary>
    public enum IRobotSELFSeismic_AS_1170_4_ProbabilityType
    {
        I_SSPT_AS_1170_4_1_100 = 9,
        I_SSPT_AS_1170_4_1_1000 = 4,
        I_SSPT_AS_1170_4_1_1500 = 3,
        I_SSPT_AS_1170_4_1_2000 = 2,
        I_SSPT_AS_1170_4_1_20 = 12,
        I_SSPT_AS_1170_4_1_200 = 8,
        I_SSPT_AS_1170_4_1_2500 = 1,
        I_SSPT_AS_1170_4_1_25 = 11,
        I_SSPT_AS_1170_4_1_250 = 7,
        I_SSPT_AS_1170_4_1_50 = 10,
        I_SSPT_AS_1170_4_1_500 = 6,
        I_SSPT_AS_1170_4_1_800 = 5
    }

    /// <summary>
    /// Categories A to E are 1 to 5; 0 is not a member.
    /// </summary>
    public enum IRobotSELFSeismic_AS_1170_4_SoilCategoryType
    {
        I_SSSC_AS_1170_4_A = 1,
        I_SSSC_AS_1170_4_B = 2,
        I_SSSC_AS_1170_4_C = 3,
        I_SSSC_AS_1170_4_D = 4,
        I_SSSC_AS_1170_4_E = 5
    }

    public enum IRobotSELFSeismic_AS_1170_4_StructureType
    {
        I_SSST_AS_1170_4_BRACED_STEEL_FRAMES = 3,
        I_SSST_AS_1170_4_CONCRETE_FRAMES = 2,
        I_SSST_AS_1170_4_OTHER_STRUCTURES = 4,
        I_SSST_AS_1170_4_STEEL_FRAMES = 1
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("39F726A5-6CC7-40FF-818E-698B2A6A41EF")]
    public interface IRobotSELFSeismic_EC_8_Params
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)]
        void SiteClassEnvelopeCheck([In] IRobotSELFSeismic_EC_8_SiteClass _siteClass, [In] bool _check);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000f)]
        bool SiteClassEnvelopeIsChecked([In] IRobotSELFSeismic_EC_8_SiteClass _siteClass);
    }

    /// <summary>
    /// A to E are the single bits 1, 2, 4, 8 and 0x10, and ENVELOPE is 0xff, so ENVELOPE &amp; any
    /// class is nonzero. The enum has no [Flags], so an OR such as 3 prints as a number.
    /// </summary>
    public enum IRobotSELFSeismic_EC_8_SiteClass
    {
        I_SSSC_EC_8_A = 1,
        I_SSSC_EC_8_B = 2,
        I_SSSC_EC_8_C = 4,
        I_SSSC_EC_8_D = 8,
        I_SSSC_EC_8_E = 0x10,
        I_SSSC_EC_8_ENVELOPE = 0xff
    }

    /// <summary>
    /// Only 1 and 2 are named; default 0 matches neither.
    /// </summary>
    public enum IRobotSELFSeismic_EC_8_SpectrumType
    {
        I_SSST_EC_8_Type1 = 1,
        I_SSST_EC_8_Type2 = 2
    }

    public enum IRobotSELFSeismic_EC_8_StructureType
    {
        I_SSST_EC_8_BRACED_STEEL_FRAMES = 3,
        I_SSST_EC_8_CONCRETE_FRAMES = 2,
        I_SSST_EC_8_OTHER_STRUCTURE_SYSTEM = 4,
        I_SSST_EC_8_STEEL_FRAMES = 1
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("46F2FE65-2015-4B49-97A0-846EB06B3C40")]
    public interface IRobotSTRFileAnalyser
    {
        [DispId(0x60020000)]
        IRobotFileInsertParams InsertParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read-only: values are changed by fetching an IRobotSTRParameter through GetParameter and
        /// using its setters, not by assigning here.
        /// </summary>
        [DispId(0x60020001)]
        IRobotSTRParams Params { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Both methods take the path as a BSTR and report through a bool return. A failing HRESULT
        /// throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        bool ReadParams([In, MarshalAs(UnmanagedType.BStr)] string _file_path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)]
        bool InsertToProject([In, MarshalAs(UnmanagedType.BStr)] string _file_path, [In] bool _ignore_warnings, [In] bool _only_geometry);
    }

    /// <summary>
    /// Values 1 to 8, listed out of numeric order: I_STR_PT_INTEGER is 1 and I_STR_PT_GROUP is 8. 0
    /// has no name.
    /// </summary>
    public enum IRobotSTRParamType
    {
        I_STR_PT_DOUBLE = 2,
        I_STR_PT_DOUBLE_3 = 5,
        I_STR_PT_GROUP = 8,
        I_STR_PT_INTEGER = 1,
        I_STR_PT_SECTION = 7,
        I_STR_PT_SELECTION = 4,
        I_STR_PT_TEXT = 3,
        I_STR_PT_TEXT_LIST = 6
    }

    [ComImport, Guid("EC75FE63-D500-4193-A09B-F76CACCA5C22"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotSTRParameter
    {
        [DispId(0x60020000)]
        IRobotSTRParamType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [DispId(0x60020001)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        string Description { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// An int rather than a bool, so it is read as the raw 32-bit value.
        /// </summary>
        [DispId(0x60020003)]
        int IsActive { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020003)] get; }
        /// <summary>
        /// Each read-write property shares one DispId between get and set, which IDispatch tells
        /// apart by invoke kind. The DispIds step by 2 from 0x60020004 to 0x60020012.
        /// </summary>
        [DispId(0x60020004)]
        int IntegerVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020004)] [param: In] set; }
        [DispId(0x60020006)]
        double DoubleVal_1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)] [param: In] set; }
        [DispId(0x60020008)]
        double DoubleVal_2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020008)] [param: In] set; }
        [DispId(0x6002000a)]
        double DoubleVal_3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000a)] [param: In] set; }
        [DispId(0x6002000c)]
        string TextVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000c)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x6002000e)]
        string TextList { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000e)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020010)]
        string SelectionVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020010)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x60020012)]
        string FilePathVal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020012)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("7DDD6A86-B201-4BE2-B79E-80BCD5986DE9")]
    public interface IRobotSTRParams
    {
        /// <summary>
        /// Count, the GetParameter index and the FindParameter result are all int. This declaration
        /// does not fix the index base.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)]
        IRobotSTRParameter GetParameter([In] int idx);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002)]
        int FindParameter([In, MarshalAs(UnmanagedType.BStr)] string param_name);
    }

    /// <summary>
    /// Starts at 1; default 0 is not a member.
    /// </summary>
    public enum IRobotSWCodeECCdType
    {
        I_SWCECCT_TYPE_I = 1,
        I_SWCECCT_TYPE_II = 2,
        I_SWCECCT_TYPE_III = 3
    }

    /// <summary>
    /// Values 1 to 4; 0 is not a member.
    /// </summary>
    public enum IRobotSWCodeECGroundType
    {
        I_SWCECGT_TYPE_I = 1,
        I_SWCECGT_TYPE_II = 2,
        I_SWCECGT_TYPE_III = 3,
        I_SWCECGT_TYPE_IV = 4
    }

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("96B475DB-5C6D-4627-8900-4F9AA33AEBEC")]
    public interface IRobotSWCodeECParams
    {
        /// <summary>
        /// Coefficients are read and written per bar number, with one get and one set per load
        /// kind. The EC, FR and PL params interfaces reuse these names under different DispIds
        /// (0x5a–0x5d, 0x65–0x68, 0x2d–0x30), so a late-bound caller must use the ids of the
        /// interface it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005a)]
        double WindBarCoeffGet([In] int _bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005b)]
        void WindBarCoeffSet([In] int _bar_num, [In] double _coeff);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005c)]
        double SnowBarCoeffGet([In] int _bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002005d)]
        void SnowBarCoeffSet([In] int _bar_num, [In] double _coeff);
    }

    /// <summary>
    /// Values 1 to 6; 0 is not a member.
    /// </summary>
    public enum IRobotSWCodeECSiteType
    {
        I_SWCECST_TYPE_I = 1,
        I_SWCECST_TYPE_II = 2,
        I_SWCECST_TYPE_III = 3,
        I_SWCECST_TYPE_IV = 4,
        I_SWCECST_TYPE_V = 5,
        I_SWCECST_TYPE_VI = 6
    }

    [ComImport, Guid("A77634C0-581A-4633-9C02-C8D3FE4ED546"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotSWCodeFRParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020065)]
        double WindBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020066)]
        void WindBarCoeffSet([In] int bar_num, [In] double _coeff);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020067)]
        double SnowBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020068)]
        void SnowBarCoeffSet([In] int bar_num, [In] double _coeff);
        /// <summary>
        /// Location is a double per bar, with a bool selecting relative form. Here the getter
        /// precedes the setter, the reverse of the PL interface, and each order must stay as it is
        /// for its vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020069)]
        double IsolatedRoofGetLocation([In] int bar_num, [In] bool _relative);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002006a)]
        void IsolatedRoofSetLocation([In] int bar_num, [In] double _location, [In] bool _relative);
    }

    /// <summary>
    /// NORMAL_AND_ACCIDENTAL is 0, so default(IRobotSWCodeFRSnowType) selects it.
    /// </summary>
    public enum IRobotSWCodeFRSnowType
    {
        I_SWCFRST_ACCIDENTAL = 2,
        I_SWCFRST_NORMAL = 1,
        I_SWCFRST_NORMAL_AND_ACCIDENTAL = 0
    }

    /// <summary>
    /// Shares the I_SWCFRST_ prefix with IRobotSWCodeFRSnowType but is a separate type, so moving a
    /// value from one to the other needs a cast. 0 is SMOOTH_OR_CORRUGATED.
    /// </summary>
    public enum IRobotSWCodeFRSurfaceType
    {
        I_SWCFRST_FOLDED_OR_CORRUGATED = 1,
        I_SWCFRST_RIBBED = 2,
        I_SWCFRST_SMOOTH_OR_CORRUGATED = 0
    }

    /// <summary>
    /// OBSCURED is 0 and is the default.
    /// </summary>
    public enum IRobotSWCodeFRWindSite
    {
        I_SWCFRWS_EXPOSED = 2,
        I_SWCFRWS_NORMAL = 1,
        I_SWCFRWS_OBSCURED = 0
    }

    /// <summary>
    /// NORMAL is 0 and is the default.
    /// </summary>
    public enum IRobotSWCodeFRWindType
    {
        I_SWCFRWT_NORMAL = 0,
        I_SWCFRWT_EXTREME = 1
    }

    [ComImport, Guid("4264340B-B539-4F6A-A0F8-7E36360A4724"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IRobotSWCodePLParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002d)]
        double WindBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002e)]
        void WindBarCoeffSet([In] int bar_num, [In] double bar_coeff);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002f)]
        double SnowBarCoeffGet([In] int bar_num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020030)]
        void SnowBarCoeffSet([In] int bar_num, [In] double bar_coef);
        /// <summary>
        /// The setter comes before the getter here, matching DispIds 0x60020031 and 0x60020032.
        /// Moving it changes the vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020031)]
        void IsolatedRoofSetLocation([In] int bar_num, [In] double loc, [In] bool _relative);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020032)]
        double IsolatedRoofGetLocation([In] int bar_num, [In] bool Relative);
    }

    /// <summary>
    /// Implicit values 0 to 3 in declaration order, so reordering renumbers the zones.
    /// </summary>
    public enum IRobotSWCodePLSnowZone
    {
        I_SWCPLSZ_I,
        I_SWCPLSZ_II,
        I_SWCPLSZ_III,
        I_SWCPLSZ_IV
    }

    /// <summary>
    /// Implicit 0 and 1.
    /// </summary>
    public enum IRobotSWCodePLWindPressDistribType
    {
        I_SWCPLWPDT_CONSTANT,
        I_SWCPLWPDT_VARIABLE
    }

    /// <summary>
    /// Implicit 0, 1 and 2.
    /// </summary>
    public enum IRobotSWCodePLWindSite
    {
        I_SWCPLWS_A,
        I_SWCPLWS_B,
        I_SWCPLWS_C
    }

    public enum IRobotSWCodePLWindZone
    {
        I_SWCPLWZ_I,
        I_SWCPLWZ_II,
        I_SWCPLWZ_III = 4,
        I_SWCPLWZ_IIA = 2,
        I_SWCPLWZ_IIB
    }
}
