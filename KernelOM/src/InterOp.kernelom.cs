namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// The interface for dimensioning parameters
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("04688BD4-8EB4-4529-9E58-3377B6B8197C")]
    [ComImport]
    public interface IRBestDimParams : IRBestParamSet
    {

        /// <summary>
        /// Gets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        new int GetDouble([In] int param_id, out double _value);

        /// <summary>
        /// Sets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        new int SetDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Gets the integer parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        new int GetInteger([In] int param_id, out int _value);

        /// <summary>
        /// Sets the integer parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        new int SetInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Gets the string parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        new int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        /// <summary>
        /// Sets the string parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        new int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        /// <summary>
        /// Resets all the parameters to their default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        new void Clear();

        /// <summary>
        /// Resets the integer parameter to the default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743815)]
        new void ClearInteger([In] int param_id);

        /// <summary>
        /// Resets the double parameter to the default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        new void ClearDouble([In] int param_id);

        /// <summary>
        /// Resets the string parameter to the default value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743817)]
        new void ClearString([In] int param_id);

        /// <summary>
        /// Indicates whether the double parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743818)]
        new int IsValidDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Indicates whether the integer parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        new int IsValidInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Indicates whether the string paramete rhas the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743820)]
        new int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }


    /// <summary>
    /// Double parameters
    /// </summary>
    public enum IRBestDimParamsDoubleValue
    {
        /// <summary>
        /// Double ids run consecutively from 0 to 11. Each is passed as the int param_id of
        /// GetDouble, SetDouble, ClearDouble and IsValidDouble on IRBestDimParams.
        /// </summary>
        I_BDPDV_AS = 0,
        I_BDPDV_AS_TOP = 1,
        I_BDPDV_AS_BOTTOM = 2,
        I_BDPDV_AS_LEFT = 3,
        I_BDPDV_AS_RIGHT = 4,
        /// <summary>
        /// The three DIR_ ids for axes, 5 to 7, are followed by three more DIR_ ids, 8 to 10.
        /// </summary>
        I_BDPDV_DIR_X = 5,
        I_BDPDV_DIR_Y = 6,
        I_BDPDV_DIR_Z = 7,
        I_BDPDV_DIR_ALPHA = 8,
        I_BDPDV_DIR_THETA = 9,
        I_BDPDV_DIR_R = 10,
        /// <summary>
        /// This is the highest double id in this enum. A new id would follow as 12.
        /// </summary>
        I_BDPDV_CONCRETE_FC = 11,
    };

    /// <summary>
    /// Integer parameters
    /// </summary>
    public enum IRBestDimParamsIntegerValue
    {
        /// <summary>
        /// Ids 0 to 4 are consecutive and come before the direction and setting ids. A new id must
        /// not reuse any number from 0 to 10 or 1000.
        /// </summary>
        I_BDPIV_BEND_SIMPLE = 0,
        I_BDPIV_BEND_UNIAXIAL = 1,
        I_BDPIV_BEND_BIAXIAL = 2,
        I_BDPIV_SHEAR = 3,
        I_BDPIV_TORSION = 4,
        /// <summary>
        /// 1000 matches the USER_VALUE entry of the other parameter enums, which mark it as the
        /// first index of the user's effect. Ids up to 10 stay below it.
        /// </summary>
        I_BDPIV_USER_VALUE = 1000,
        /// <summary>
        /// Values here are not in declaration order. CALCULATION_TYPE is 7 although it is declared
        /// after USER_VALUE, so the explicit numbers, not the position, are what go into param_id.
        /// Keep them when reordering.
        /// </summary>
        I_BDPIV_CALCULATION_TYPE = 7,
        /// <summary>
        /// Numbered 5 and placed after CALCULATION_TYPE. The gap-free range 0 to 10 is shared by
        /// all integer ids of this set.
        /// </summary>
        I_BDPIV_DIR_Y = 5,
        I_BDPIV_DIR_Z = 6,
        I_BDPIV_DIRECTION = 8,
        I_BDPIV_BEND = 9,
        I_BDPIV_LEVEL = 10,
    };

    /// <summary>
    /// Directions of the internal forces
    /// </summary>
    public enum IRBestDirection
    {
        /// <summary>
        /// The values 0 to 2 are fixed integers. Any stored or exchanged value depends on these
        /// exact numbers, not on names.
        /// </summary>
        I_BD_X = 0,
        I_BD_Y = 1,
        I_BD_Z = 2,
    };

    /// <summary>
    /// The internal forces interface
    /// </summary>
    [Guid("9049B748-F9AD-463F-AD8B-EE6FA029B94C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IRBestForceData : IRBestParamSet
    {

        /// <summary>
        /// Gets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        new int GetDouble([In] int param_id, out double _value);

        /// <summary>
        /// Sets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        new int SetDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Gets the integer parameter value by the ID
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetInteger([In] int param_id, out int _value);

        /// <summary>
        /// Sets the integer parameter value by the ID
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Gets the string parameter value by the ID
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        /// <summary>
        /// Sets the string parameter value by the ID
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        /// <summary>
        /// Resets all the parameters to their default values
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clear();

        /// <summary>
        /// Resets the integer parameter to the default values
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearInteger([In] int param_id);

        /// <summary>
        /// Resets the double parameter to the default values
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearDouble([In] int param_id);

        /// <summary>
        /// Resets the string parameter to the default value
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearString([In] int param_id);

        /// <summary>
        /// Indicates whether the double parameter has the valid value
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int IsValidDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Indicates whether the integer parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        new int IsValidInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Indicates whether the string paramete rhas the valid value
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }


    /// <summary>
    /// Double parameters
    /// </summary>
    public enum IRBestForceDataDoubleValue
    {
        /// <summary>
        /// Intensity of the axial force acting simultaneously with the bending or shear force
        /// </summary>
        I_BFDDV_COEF_LONG = 0,

        /// <summary>
        /// Ratio between the axial force (if exists) and total force acting on the element's cross section
        /// </summary>
        I_BFDDV_COEF_LONG2TOT = 1,
    };

    /// <summary>
    /// Integer parameters
    /// </summary>
    public enum IRBestForceDataIntegerValue
    {
        /// <summary>
        /// The type of the SLS combination
        /// </summary>
        I_BFDIV_SLS_COMB_TYPE = 0,
    };

    /// <summary>
    /// The SLS combination types 
    /// </summary>
    public enum IRBestForceDataSLSCombType
    {

        /// <summary>
        /// There is no information about a type of the SLS combination
        /// </summary>
        I_BFDSLS_COMB_TYPE_NONE = 0,

        /// <summary>
        /// Rare SLS combination
        /// </summary>
        I_BFDSLS_COMB_TYPE_RAR = 1,

        /// <summary>
        /// Frequent SLS combination
        /// </summary>
        I_BFDSLS_COMB_TYPE_FRE = 2,

        /// <summary>
        /// Quasi-permanent SLS Combination
        /// </summary>
        I_BFDSLS_COMB_TYPE_QPR = 3,
    };

    /// <summary>
    /// Levels of internal forces
    /// </summary>
    public enum IRBestLevel
    {
        /// <summary>
        /// Only two levels exist, 0 and 1. The member support width comments in
        /// IRBestMemberDataDoubleValue refer to the up and down levels.
        /// </summary>
        I_BL_UP = 0,
        /// <summary>
        /// A value other than 0 or 1 has no entry here.
        /// </summary>
        I_BL_DOWN = 1,
    };

    /// <summary>
    /// This is the parameter set describing one member. Its ids come from
    /// IRBestMemberDataDoubleValue, IRBestMemberDataIntegerValue and IRBestMemberDataStringValue,
    /// passed as plain int param_id.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("9117FCCF-4B5A-41A0-AF07-E5B8ED053B98")]
    public interface IRBestMemberData : IRBestParamSet
    {
        /// <summary>
        /// Because this interface derives from IRBestParamSet, it must redeclare every base method
        /// with "new", in the base's exact order, for COM interop. The runtime builds the vtable
        /// only from the methods listed here, so dropping or reordering one shifts every later
        /// slot.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetDouble([In] int param_id, out double _value);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetDouble([In] int param_id, [In] double _value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        new int GetInteger([In] int param_id, out int _value);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetInteger([In] int param_id, [In] int _value);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void Clear();

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearInteger([In] int param_id);

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearDouble([In] int param_id);

        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new void ClearString([In] int param_id);

        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int IsValidDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Putting both attributes in one bracket has the same effect as the separate attribute
        /// lines used elsewhere. The DispId must still match the base's IsValidInteger.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        new int IsValidInteger([In] int param_id, [In] int _value);

        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// The member's double parameters ID
    /// </summary>
    public enum IRBestMemberDataDoubleValue
    {

        /// <summary>
        /// Effective length along the Y axis
        /// </summary>
        I_BMDDV_LENGTH_Y = 0,

        /// <summary>
        /// Effective length along the Z axis
        /// </summary>
        I_BMDDV_LENGTH_Z = 1,

        /// <summary>
        /// Buckling length coefficient according to the Y axis
        /// </summary>
        I_BMDDV_BUCK_COEF_Y = 2,

        /// <summary>
        /// Buckling length coefficient according to the Z axis
        /// </summary>
        I_BMDDV_BUCK_COEF_Z = 3,

        /// <summary>
        /// The beam support width (for the up level or for the lower side only)
        /// </summary>
        I_BMDDV_SUPPORT_WIDTH_1 = 4,

        /// <summary>
        /// The beam support width (for the down level or for the left side only)
        /// </summary>
        I_BMDDV_SUPPORT_WIDTH_2 = 5,

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BMDDV_USER_VALUE = 1000,
    };

    /// <summary>
    /// The member's integer parameters ID
    /// </summary>
    public enum IRBestMemberDataIntegerValue
    {

        /// <summary>
        /// Indicates whether the beam is designed as a slender beam in the (X, Y) plane
        /// </summary>
        I_BMDIV_CALC_AS_SLENDER_Y = 1,

        /// <summary>
        /// Way of sway in the (X, Y) plane
        /// </summary>
        I_BMDIV_SWAY_Y = 3,

        /// <summary>
        /// Way of sway in the (X, Z) plane
        /// </summary>
        I_BMDIV_SWAY_Z = 4,

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BMDIV_USER_VALUE = 1000,

        /// <summary>
        /// Element type
        /// </summary>
        I_BMDIV_TYPE = 0,

        /// <summary>
        /// Indicates whether the beam is designed as a slender beam in the (X, Z) plane
        /// </summary>
        I_BMDIV_CALC_AS_SLENDER_Z = 2,
    };


    /// <summary>
    /// The member's string parameters ID
    /// </summary>
    public enum IRBestMemberDataStringValue
    {

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BMDSV_USER_VALUE = 1000,
    };

    /// <summary>
    /// The element (beam, column) nonstandard internal forces dialog interface
    /// </summary>
    [Guid("1AC4AE3A-0103-4122-A8AE-235A93E2FBF2")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRBestMemberDlg
    {
        /// <summary>
        /// The interface is IUnknown-based, so slots are bound by declaration order, not by DispId.
        /// DoModal must stay first and SetStandard second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoModal([In, MarshalAs(UnmanagedType.Interface)] RBestMemberData _params);

        /// <summary>
        /// Takes the same member data object as DoModal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandard([In, MarshalAs(UnmanagedType.Interface)] RBestMemberData _params);
    }
    /// <summary>
    /// The member's types
    /// </summary>
    public enum IRBestMemberType
    {

        /// <summary>
        /// Beam
        /// </summary>
        I_BMT_BEAM = 0,

        /// <summary>
        /// Column
        /// </summary>
        I_BMT_COLUMN = 1,

        /// <summary>
        /// Plate
        /// </summary>
        I_BMT_PLATE = 2,
    };

    /// <summary>
    /// The abstraction of a set of the calculated parameters
    /// </summary>
    [Guid("711D7247-B2E8-4D18-A3A7-BB934F817960")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRBestParamSet
    {

        /// <summary>
        /// Gets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        int GetDouble([In] int param_id, out double _value);

        /// <summary>
        /// Sets the double parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743809)]
        int SetDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Gets the integer parameter value by the ID
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetInteger([In] int param_id, out int _value);

        /// <summary>
        /// Sets the integer parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        int SetInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Gets the string parameter value by the ID
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        /// <summary>
        /// Sets the string parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743813)]
        int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        /// <summary>
        /// Resets all the parameters to their default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743814)]
        void Clear();

        /// <summary>
        /// Resets the integer parameter to the default values
        /// </summary>
        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearInteger([In] int param_id);

        /// <summary>
        /// Resets the double parameter to the default values
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearDouble([In] int param_id);

        /// <summary>
        /// Resets the string parameter to the default value
        /// </summary>
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ClearString([In] int param_id);

        /// <summary>
        /// Indicates whether the double parameter has the valid value
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Indicates whether the integer parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        int IsValidInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Indicates whether the string paramete rhas the valid value
        /// </summary>
        [DispId(1610743820)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }


    /// <summary>
    /// This is the dialog interface for plate calculation parameters. Like the member dialog it is
    /// IUnknown-based, so the order of the two methods fixes their vtable slots.
    /// </summary>
    [Guid("D6776982-3CEB-41FE-8390-1513396EF3A4")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRBestPlateCalcParamsDlg
    {
        /// <summary>
        /// label_name is marshalled as an in/out BSTR. The caller's string goes in, and the
        /// variable holds whatever string comes back after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DoModal([In, MarshalAs(UnmanagedType.Interface)] RBestCalcParamsData _params, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string label_name);

        /// <summary>
        /// Receives the same calculation parameters object type as DoModal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetStandard([In, MarshalAs(UnmanagedType.Interface)] RBestCalcParamsData _params);
    }
    /// <summary>
    /// Results of the design
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [Guid("CB61E4D0-BE47-420F-ADD3-6EFE522AB628")]
    public interface IRBestResults : IRBestParamSet
    {

        /// <summary>
        /// Gets the double parameter value by the ID
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetDouble([In] int param_id, out double _value);

        /// <summary>
        /// Sets the double parameter value by the ID
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Gets the integer parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743810)]
        new int GetInteger([In] int param_id, out int _value);

        /// <summary>
        /// Sets the integer parameter value by the ID
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        new int SetInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Gets the string parameter value by the ID
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int GetString([In] int param_id, [MarshalAs(UnmanagedType.BStr)] out string _value);

        /// <summary>
        /// Sets the string parameter value by the ID
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new int SetString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);

        /// <summary>
        /// Resets all the parameters to their default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        new void Clear();

        /// <summary>
        /// Resets the integer parameter to the default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        new void ClearInteger([In] int param_id);

        /// <summary>
        /// Resets the double parameter to the default values
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        new void ClearDouble([In] int param_id);

        /// <summary>
        /// Resets the string parameter to the default value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        new void ClearString([In] int param_id);

        /// <summary>
        /// Indicates whether the double parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        new int IsValidDouble([In] int param_id, [In] double _value);

        /// <summary>
        /// Indicates whether the integer parameter has the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        new int IsValidInteger([In] int param_id, [In] int _value);

        /// <summary>
        /// Indicates whether the string paramete rhas the valid value
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)]
        new int IsValidString([In] int param_id, [In, MarshalAs(UnmanagedType.BStr)] string _value);
    }

    /// <summary>
    /// The results's double parameters ID
    /// </summary>
    public enum IRBestResultsDoubleValue
    {

        /// <summary>
        /// Number of the reinforcement needed on the top
        /// </summary>
        I_BRDV_AS_TOP = 0,

        /// <summary>
        /// Number of the reinforcement needed on the bottom
        /// </summary>
        I_BRDV_AS_BOTTOM = 1,

        /// <summary>
        /// Number of the reinforcement needed on the left 
        /// </summary>
        I_BRDV_AS_LEFT = 2,

        /// <summary>
        /// Number of the reinforcement needed on the right 
        /// </summary>
        I_BRDV_AS_RIGHT = 3,

        /// <summary>
        /// Stirrups spacing computed
        /// </summary>
        I_BRDV_STIRR_SPACE = 9,

        /// <summary>
        /// Stirrups spacing modified
        /// </summary>
        I_BRDV_STIRR_SPACE_MOD = 10,

        /// <summary>
        /// Buckling length coefficient according to the Y axis
        /// </summary>
        I_BRDV_LAMBDA_Y = 13,

        /// <summary>
        /// Buckling length coefficient according to the Z axis
        /// </summary>
        I_BRDV_LAMBDA_Z = 14,

        /// <summary>
        /// Width of the crack (SLS design)
        /// </summary>
        I_BRDV_CRACK_WIDTH = 15,

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BRDV_USER_VALUE = 1000,

        /// <summary>
        /// Minimum number of the needed rebars for the one level only
        /// </summary>
        I_BRDV_AS_MIN = 4,

        /// <summary>
        /// Reinforcement's quantity
        /// </summary>
        I_BRDV_AS_MAX = 5,

        /// <summary>
        /// The reinforcement percentage
        /// </summary>
        I_BRDV_RO = 6,

        /// <summary>
        /// Minimal needed reinforcement percentage
        /// </summary>
        I_BRDV_RO_MIN = 7,

        /// <summary>
        /// Forced reinforcement percentage
        /// </summary>
        I_BRDV_RO_MAX = 8,

        /// <summary>
        /// Minimal stirrups spacing
        /// </summary>
        I_BRDV_STIRR_SPACE_MIN = 11,

        /// <summary>
        /// Maximal stirrups spacing
        /// </summary>
        I_BRDV_STIRR_SPACE_MAX = 12,

        /// <summary>
        /// Member's rigidity
        /// </summary>
        I_BRDV_RIGIDITY = 16,

        /// <summary>
        /// Radial distance between reinforcing bars
        /// </summary>
        I_BRDV_BAR_SPACING = 17,

        /// <summary>
        /// Reinforcement top around My (IRBM only)
        /// </summary>
        I_BRDV_AS_PROVIDED_TOP_MY = 18,

        /// <summary>
        /// Reinforcement top around Mz (IRBM only)
        /// </summary>
        I_BRDV_AS_PROVIDED_TOP_MZ = 19,

        /// <summary>
        /// Reinforcement bottom around My (IRBM only)
        /// </summary>
        I_BRDV_AS_PROVIDED_BOTTOM_MY = 20,

        /// <summary>
        /// Reinforcement bottom around Mz (IRBM only)
        /// </summary>
        I_BRDV_AS_PROVIDED_BOTTOM_MZ = 21,

        /// <summary>
        /// Crack width lt rebars top (IRBM only)
        /// </summary>
        I_BRDV_CRACK_WIDTH_LT_TOP = 22,

        /// <summary>
        /// Crack width lt rebars bottom (IRBM only)
        /// </summary>
        I_BRDV_CRACK_WIDTH_LT_BOTTOM = 23,

        /// <summary>
        /// Crack width st rebars top (IRBM only)
        /// </summary>
        I_BRDV_CRACK_WIDTH_ST_TOP = 24,

        /// <summary>
        /// Crack width st rebars bottom (IRBM only)
        /// </summary>
        I_BRDV_CRACK_WIDTH_ST_BOTTOM = 25,

        /// <summary>
        /// Stiffness top (IRBM only)
        /// </summary>
        I_BRDV_STIFFNESS_TOP = 26,

        /// <summary>
        /// Stiffness bottom (IRBM only)
        /// </summary>
        I_BRDV_STIFFNESS_BOTTOM = 27,

        /// <summary>
        /// Min Reinf Denisty top (IRBM only)
        /// </summary>
        I_BRDV_AS_MIN_TOP = 28,

        /// <summary>
        /// Min Reinf Denisty bottom (IRBM only)
        /// </summary>
        I_BRDV_AS_MIN_BOTTOM = 29,

        /// <summary>
        /// Density of stirups
        /// </summary>
        I_BRDV_STIRR_DENSITY = 30,
    };

    /// <summary>
    /// The results's integer parameters ID
    /// </summary>
    public enum IRBestResultsIntegerValue
    {

        /// <summary>
        /// The bend internal force's case index (1..# of cases) designed by the kernel
        /// </summary>
        I_BRIV_BEND_CASE_IDX = 0,

        /// <summary>
        /// Number of the design error messages while bend design
        /// </summary>
        I_BRIV_BEND_ERROR_NUM = 3,

        /// <summary>
        /// The shear internal force's case index (1..# of cases) designed by the kernel
        /// </summary>
        I_BRIV_SHEAR_CASE_IDX = 1,

        /// <summary>
        /// The torsion internal force's case index (1..# of cases) designed by the kernel
        /// </summary>
        I_BRIV_TORSION_CASE_IDX = 2,

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BRIV_USER_VALUE = 1000,

        /// <summary>
        /// Number of the design warning messages while bend design
        /// </summary>
        I_BRIV_BEND_WARNING_NUM = 6,

        /// <summary>
        /// Number of the design warning messages while shear design
        /// </summary>
        I_BRIV_SHEAR_WARNING_NUM = 7,

        /// <summary>
        /// Number of the design warning messages while torsion design
        /// </summary>
        I_BRIV_TORSION_WARNING_NUM = 8,

        /// <summary>
        /// Number of the design error messages while shear design
        /// </summary>
        I_BRIV_SHEAR_ERROR_NUM = 4,

        /// <summary>
        /// Number of the design error messages while torsion design
        /// </summary>
        I_BRIV_TORSION_ERROR_NUM = 5,
    };

    /// <summary>
    /// The results's string parameters ID
    /// </summary>
    public enum IRBestResultsStringValue
    {

        /// <summary>
        /// The name of the described design message (related to the bend calculation)
        /// </summary>
        I_BRSV_BEND_ERROR_NAME = 0,
        /// <summary>
        /// String ids are not in declaration order. Errors are 0 to 2 and warnings are 3 to 5, each
        /// in bend, shear, torsion order. Each name id is 3 below the matching count id in
        /// IRBestResultsIntegerValue. For example, the shear warning count is 7 and the shear
        /// warning name is 4.
        /// </summary>
        I_BRSV_BEND_WARNING_NAME = 3,
        /// <summary>
        /// The matching count id is I_BRIV_SHEAR_WARNING_NUM = 7.
        /// </summary>
        I_BRSV_SHEAR_WARNING_NAME = 4,
        /// <summary>
        /// The matching count id is I_BRIV_TORSION_WARNING_NUM = 8.
        /// </summary>
        I_BRSV_TORSION_WARNING_NAME = 5,
        /// <summary>
        /// Declared after the warnings but numbered 1. Its count id is I_BRIV_SHEAR_ERROR_NUM = 4.
        /// </summary>
        I_BRSV_SHEAR_ERROR_NAME = 1,
        /// <summary>
        /// Numbered 2. Its count id is I_BRIV_TORSION_ERROR_NUM = 5.
        /// </summary>
        I_BRSV_TORSION_ERROR_NAME = 2,

        /// <summary>
        /// The first index of the user's effect
        /// </summary>
        I_BRSV_USER_VALUE = 1000,
    };
}
