/*
 * Declares managed views of COM interfaces, and the integer enums their methods take, so .NET code
 * can call a native object model through runtime callable wrappers. Each interface is marked
 * ComImport with a fixed interface GUID and is dual, so a call can go through the vtable in
 * declaration order or through IDispatch by the DispId on each method. No method has a managed
 * body: the runtime marshals the arguments, with strings as BSTR and objects as interface
 * pointers, and forwards the call. Enum members cross the boundary as their explicit integer
 * values.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// A ComImport interface builds its vtable only from the members it declares itself, in source
    /// order. So the two members that come first here and reuse the dispatch ids of the shared
    /// connection members must stay first and in this order, even though the interface also lists
    /// IRJointConnection as its base.
    /// </summary>
    [ComImport()]
    [Guid("E3794DCC-77C7-43DF-8D31-1E0F15D6A3E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointPinnedColumnBase : IRJointConnection
    {
        
        /// <summary>
        /// Takes a caller-supplied RJointConnectionInfo and returns nothing. The Splice, Tie, Tube
        /// and WithAngles interfaces below declare the same member with the same DispId, so a
        /// late-bound call by that id looks the same on all five.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetToRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// The counterpart of SetToRobot, with the next DispId and the same parameter. It also
        /// returns void, so any result can only come back through the info object the caller passes
        /// in.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFromRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// The name comes back as a BSTR that the interop layer turns into a managed string. The
        /// element is chosen by an IRJointColumnBElementType value, which crosses the boundary as
        /// its integer.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMaterialName([In()] [ComAliasName("KernelOM.IRJointColumnBElementType")] KernelOM.IRJointColumnBElementType Type);
        
        /// <summary>
        /// Setter paired with GetMaterialName. It takes the same element-type selector plus the new
        /// name, which is marshalled as a BSTR.
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetMaterialName([In()] [ComAliasName("KernelOM.IRJointColumnBElementType")] KernelOM.IRJointColumnBElementType Type, [In()] [MarshalAs(UnmanagedType.BStr)] string input);
        
        /// <summary>
        /// This member and the next two take one int argument of the same name. Two return
        /// RobotNamesArray objects and the third returns a RobotValuesArray. The argument is a
        /// plain int, not the CBool alias used elsewhere in this file.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray BoltsDimensionNamesVector([In()] int from_anchors_base);
        
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray BoltsClassVector([In()] int from_anchors_base);
        
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotValuesArray BoltsDimensionsVector([In()] int from_anchors_base);
        
        /// <summary>
        /// Writes a per-type bool that IsTurnedOnVerificationCEBFailure reads back for the same
        /// IRJointColumnBaseCEBFailureType value. The bool is declared with the CBool alias.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void TurnedOnVerificationCEBFailure([In()] [ComAliasName("KernelOM.IRJointColumnBaseCEBFailureType")] IRJointColumnBaseCEBFailureType Type, [In()] [ComAliasName("KernelOM.CBool")] bool input);
        
        /// <summary>
        /// Getter for the flag written by TurnedOnVerificationCEBFailure. Its return is declared as
        /// a managed bool, so callers need no integer comparison here.
        /// </summary>
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CBool")]
        bool IsTurnedOnVerificationCEBFailure([In()] [ComAliasName("KernelOM.IRJointColumnBaseCEBFailureType")] IRJointColumnBaseCEBFailureType Type);
    }
    
    /// <summary>
    /// Numbered contiguously from 0 to 8. Because the native side receives these integers,
    /// renumbering or reordering the members would change the meaning of values already passed or
    /// stored.
    /// </summary>
    public enum IRJointPinnedColumnBaseStiffType
    {
        I_JPCBST_LRDIAG = 0,
        I_JPCBST_LDIAG = 1,
        I_JPCBST_RDIAG = 2,
        I_JPCBST_LRI = 3,
        I_JPCBST_LI = 4,
        I_JPCBST_RI = 5,
        I_JPCBST_NONE = 6,
        I_JPCBST_SIMPLE = 7,
        I_JPCBST_TRAPEZOID = 8,
    }
    
    /// <summary>
    /// Unlike the joint interfaces around it, this one has no base interface. Its two methods take
    /// different enum types: one takes a connection type and the other a component type.
    /// </summary>
    [ComImport()]
    [Guid("7C5308CA-23E7-4283-B5C3-DF57839BD01F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointProfile
    {
        
        /// <summary>
        /// The selector is an IRJointConnectionType and the method returns nothing.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Edit([In()] [ComAliasName("KernelOM.IRJointConnectionType")] IRJointConnectionType ctype);
        
        [DispId(1610743819)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EditComponent([In()] [ComAliasName("KernelOM.IRJointComponentType")] IRJointComponentType ctype);
    }
    
    /// <summary>
    /// Repeats the two shared connection members first, with their usual DispIds, before its own
    /// accessors. This keeps the vtable order that the native interface expects.
    /// </summary>
    [ComImport()]
    [Guid("DFE4F75A-A5BD-4BAF-BA0C-CF124ED3818E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointSplice : IRJointConnection
    {
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetToRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFromRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        /// <summary>
        /// Returns the plate selected by an IRJointSplicePlateType value, which has five members.
        /// It does not take the six-member IRJointSplicePlatesSetType.
        /// </summary>
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointSplicePlate get_Plate([In()] [ComAliasName("KernelOM.IRJointSplicePlateType")] IRJointSplicePlateType plateType);
        
        /// <summary>
        /// Returns the bolt set selected by an IRJointSpliceBoltsSetType value from 0 to 5.
        /// </summary>
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RJointSpliceBolts get_Bolts([In()] [ComAliasName("KernelOM.IRJointSpliceBoltsSetType")] IRJointSpliceBoltsSetType boltsSetType);
    }
    
    /// <summary>
    /// Three members from 0 to 2. The tie variant below uses the same values 0 to 2 under different
    /// member names, so the two enums cannot be cast into each other by meaning.
    /// </summary>
    public enum IRJointSpliceBoltsConnectionCategory
    {
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_A = 0,
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_B = 1,
        I_JSBCC_BOLTS_CONNECTION_CATEGORY_C = 2,
    }
    
    /// <summary>
    /// Members alternate SECONDARY (even values) and PRIMARY (odd values) for each of three
    /// locations.
    /// </summary>
    public enum IRJointSpliceBoltsSetType
    {
        I_JSBST_BOLTS_WEB_SECONDARY = 0,
        I_JSBST_BOLTS_WEB_PRIMARY = 1,
        I_JSBST_BOLTS_UPPER_FLANGE_SECONDARY = 2,
        I_JSBST_BOLTS_UPPER_FLANGE_PRIMARY = 3,
        I_JSBST_BOLTS_LOWER_FLANGE_SECONDARY = 4,
        I_JSBST_BOLTS_LOWER_FLANGE_PRIMARY = 5,
    }
    
    /// <summary>
    /// Two members, so default(IRJointSplicePlateJointType) is the BOLTED member at 0.
    /// </summary>
    public enum IRJointSplicePlateJointType
    {
        I_JSPJT_PLATE_JOINT_BOLTED = 0,
        I_JSPJT_PLATE_JOINT_WELDED = 1,
    }
    
    /// <summary>
    /// Used as the get_Plate selector. The five values run from 0 to 4.
    /// </summary>
    public enum IRJointSplicePlateType
    {
        I_JSPT_PLATE_WEB = 0,
        I_JSPT_PLATE_UPPER_FLANGE_EXTERNAL = 1,
        I_JSPT_PLATE_UPPER_FLANGE_INTERNAL = 2,
        I_JSPT_PLATE_LOWER_FLANGE_EXTERNAL = 3,
        I_JSPT_PLATE_LOWER_FLANGE_INTERNAL = 4,
    }
    
    /// <summary>
    /// Has the same SECONDARY/PRIMARY pattern and values as IRJointSpliceBoltsSetType, but it is a
    /// distinct type, and get_Plate does not accept it.
    /// </summary>
    public enum IRJointSplicePlatesSetType
    {
        I_JSPST_PLATES_WEB_SECONDARY = 0,
        I_JSPST_PLATES_WEB_PRIMARY = 1,
        I_JSPST_PLATES_UPPER_FLANGE_SECONDARY = 2,
        I_JSPST_PLATES_UPPER_FLANGE_PRIMARY = 3,
        I_JSPST_PLATES_LOWER_FLANGE_SECONDARY = 4,
        I_JSPST_PLATES_LOWER_FLANGE_PRIMARY = 5,
    }
    
    /// <summary>
    /// Two members at 0 and 1.
    /// </summary>
    public enum IRJointSpliceType
    {
        I_JST_SPLICE_B2B = 0,
        I_JST_SPLICE_C2C = 1,
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(IRJointSpreadFootingType), which is 0, matches no named
    /// member. A zero-initialized field therefore holds a value outside the three declared ones.
    /// </summary>
    public enum IRJointSpreadFootingType
    {
        I_JSFT_RECT_CROSS_SECT = 1,
        I_JSFT_ABRUPT_CHANGES_HEIGHT = 2,
        I_JSFT_TAPERED = 3,
    }
    
    /// <summary>
    /// Declares only the two shared connection members, with the same DispIds as the other joint
    /// interfaces.
    /// </summary>
    [ComImport()]
    [Guid("CC7F7305-A7C7-42C1-A0BA-A3A7BFE0B96C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointTie : IRJointConnection
    {
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetToRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFromRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Values 0 to 2. The default, 0, is the STAGGERED member.
    /// </summary>
    public enum IRJointTieBoltsArrangementType
    {
        I_JTBAT_BOLTS_ARRANGEMENT_STAGGERED = 0,
        I_JTBAT_BOLTS_ARRANGEMENT_RECTANGULAR = 1,
        I_JTBAT_BOLTS_ARRANGEMENT_EDGE = 2,
    }
    
    /// <summary>
    /// Same integer range as IRJointSpliceBoltsConnectionCategory but with different member names.
    /// </summary>
    public enum IRJointTieBoltsConnectionCategory
    {
        I_JTBCC_BOLTS_CONNECTION_CATEGORY_D = 0,
        I_JTBCC_BOLTS_CONNECTION_CATEGORY_E = 1,
        I_JTBCC_BOLTS_CONNECTION_CATEGORY_F = 2,
    }
    
    /// <summary>
    /// The value 0 means NO, so a zero-initialized field already holds the NO member.
    /// </summary>
    public enum IRJointTieStiffenersType
    {
        I_JTST_STIFFENERS_NO = 0,
        I_JTST_STIFFENERS_RADIAL = 1,
        I_JTST_STIFFENERS_RADIAL_2BOLTS = 2,
        I_JTST_STIFFENERS_VERTICAL = 3,
        I_JTST_STIFFENERS_HORIZONTAL = 4,
        I_JTST_STIFFENERS_VERTICAL_AND_HORIZONTAL = 5,
    }
    
    /// <summary>
    /// Like IRJointTie, it adds no members beyond the two repeated connection members.
    /// </summary>
    [ComImport()]
    [Guid("E355B708-D909-4B91-ADBF-15AD1D82CBEC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointTube : IRJointConnection
    {
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetToRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFromRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// UNKNOWN is declared last but has the value -1, the lowest. The default, 0, is RECT rather
    /// than UNKNOWN.
    /// </summary>
    public enum IRJointTubeProfileType
    {
        I_JTPT_RECT = 0,
        I_JTPT_TUBE = 1,
        I_JTPT_RECT_RECT = 2,
        I_JTPT_RECT_TUBE = 3,
        I_JTPT_TUBE_TUBE = 4,
        I_JTPT_UNKNOWN = -1,
    }
    
    /// <summary>
    /// NONE is -1, so default(IRJointTubeType) is I_JTT_T at 0, not NONE. Code that needs an unset
    /// value must assign NONE explicitly.
    /// </summary>
    public enum IRJointTubeType
    {
        I_JTT_T = 0,
        I_JTT_Y = 1,
        I_JTT_X = 2,
        I_JTT_N = 3,
        I_JTT_K = 4,
        I_JTT_KT = 5,
        I_JTT_NONE = -1,
    }
    
    /// <summary>
    /// Five members from 0 to 4, with OTHER as the last.
    /// </summary>
    public enum IRJointWebFlangeRelativePos
    {
        I_JWFRP_WEB_LONG = 0,
        I_JWFRP_WEB_TRAN = 1,
        I_JWFRP_FLANGE_LONG = 2,
        I_JWFRP_FLANGE_TRAN = 3,
        I_JWFRP_OTHER = 4,
    }
    
    public enum IRJointWebType
    {
        I_JWT_SINGLE = 0,
        I_JWT_DOUBLE = 1,
    }
    
    /// <summary>
    /// This enum and IRJointWebType, and IRJointWeldType below, reuse the I_JWT_ prefix. The names
    /// do not clash because C# scopes members to their enum, but the same name such as I_JWT_NONE
    /// exists only here.
    /// </summary>
    public enum IRJointWedgeType
    {
        I_JWT_NONE = 0,
        I_JWT_I = 1,
        I_JWT_L = 2,
        I_JWT_T = 3,
        I_JWT_X = 4,
    }
    
    /// <summary>
    /// Two members. The default, 0, is FILLET.
    /// </summary>
    public enum IRJointWeldType
    {
        I_JWT_FILLET = 0,
        I_JWT_BUTT = 1,
    }
    
    /// <summary>
    /// Has the same two-member layout as IRJointTie and IRJointTube.
    /// </summary>
    [ComImport()]
    [Guid("D8F674A3-D972-4173-BEF4-489690A83F56")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRJointWithAngles : IRJointConnection
    {
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetToRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFromRobot([In()] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    
    /// <summary>
    /// Two members at 0 and 1.
    /// </summary>
    public enum IRobotActiveModelType
    {
        I_AMT_MAIN = 0,
        I_AMT_DAM = 1,
    }
    
    /// <summary>
    /// Has a single method, declared at DispId 1610743808.
    /// </summary>
    [ComImport()]
    [Guid("52F90215-0F16-4533-B3FC-2E0A6D81FBA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotAddInMngr
    {
        
        /// <summary>
        /// The return carries the CBool alias but is declared as int, so callers test it against
        /// zero rather than reading a managed bool.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CBool")]
        int InstallCommand([In()] int add_in_id, [In()] int cmd_id);
    }
    
    /// <summary>
    /// Register and InstallMenu return managed bools, while Unregister returns nothing.
    /// </summary>
    [ComImport()]
    [Guid("A5361EDD-2D61-4385-B210-E81F5682249B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotAddInRegistrar
    {
        
        /// <summary>
        /// Unlike InstallCommand above, the CBool return here is marshalled to a managed bool.
        /// </summary>
        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CBool")]
        bool Register();
        
        [DispId(1610743817)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Unregister();
        
        /// <summary>
        /// The menu name goes across as a BSTR and the entries as a RobotCmdList interface pointer.
        /// </summary>
        [DispId(1610743818)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CBool")]
        bool InstallMenu([In()] [MarshalAs(UnmanagedType.BStr)] string menu_name, [In()] [MarshalAs(UnmanagedType.Interface)] RobotCmdList options);
    }
    
    /// <summary>
    /// Has a single result accessor.
    /// </summary>
    [ComImport()]
    [Guid("5F668459-55A5-40C0-86B0-3785E39223AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotAdvancedResultServer
    {
        
        /// <summary>
        /// Takes a node number and a case number as plain ints and returns a RobotFootfallResults
        /// object.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotFootfallResults FootfallValue([In()] int _node, [In()] int _case);
    }
    
    /// <summary>
    /// Numbering starts at 1, so 0 is not a named member and default(IRobotAdvancedSupportType)
    /// matches none of the five.
    /// </summary>
    public enum IRobotAdvancedSupportType
    {
        I_AST_NODAL = 1,
        I_AST_COLUMN_RECTANGULAR = 2,
        I_AST_COLUMN_CIRCULAR = 3,
        I_AST_WALL_MASONRY = 4,
        I_AST_WALL_CONCRETE = 5,
    }
    
    /// <summary>
    /// The shown signatures chain through the client id. Hello hands back _client_id together with
    /// a key index and a challenge string. OpenSession and CloseSession then each take that same
    /// id.
    /// </summary>
    [ComImport()]
    [Guid("D8D2192D-5A90-4E00-9B0B-B3826715711F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotAuthenticateService
    {
        
        /// <summary>
        /// All three results come back as out parameters rather than a return value. The challenge
        /// is marshalled from a BSTR.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Hello([In()] [MarshalAs(UnmanagedType.BStr)] string client_name, out int _client_id, out int _key_idx, [MarshalAs(UnmanagedType.BStr)] out string _challenge);
        
        /// <summary>
        /// The _client_id passed here is the same int that Hello returns, and the password travels
        /// as a BSTR.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpenSession([In()] int _client_id, [In()] [MarshalAs(UnmanagedType.BStr)] string _passwd);
        
        /// <summary>
        /// Takes only the client id.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CloseSession([In()] int _client_id);
    }
    
    /// <summary>
    /// Derives from IRobotDataObject. Its first six members, the label methods, use the 16107438xx
    /// DispId range, and the bar-specific ones that follow use 16108093xx.
    /// </summary>
    [ComImport()]
    [Guid("0120B243-4990-428D-9057-649529BFD898")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotBar : IRobotDataObject
    {
        
        /// <summary>
        /// Takes a label type and a name. The name is declared with the CLabel alias and marshalled
        /// as a BSTR.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLabel([In()] [ComAliasName("KernelOM.IRobotLabelType")] IRobotLabelType lab_type, [In()] [ComAliasName("KernelOM.CLabel")] [MarshalAs(UnmanagedType.BStr)] string lab_name);
        
        /// <summary>
        /// Declared as int despite the CBool alias, so test the result against zero. RemoveLabel,
        /// GetLabelName and GetLabel below are chosen by the same IRobotLabelType value.
        /// </summary>
        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CBool")]
        int HasLabel([In()] [ComAliasName("KernelOM.IRobotLabelType")] IRobotLabelType lab_type);
        
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveLabel([In()] [ComAliasName("KernelOM.IRobotLabelType")] IRobotLabelType lab_type);
        
        /// <summary>
        /// The name comes back as a BSTR and carries the CLabel alias on its return.
        /// </summary>
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("KernelOM.CLabel")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLabelName([In()] [ComAliasName("KernelOM.IRobotLabelType")] IRobotLabelType lab_type);
        
        /// <summary>
        /// Returns the label as an IRobotLabel interface, whereas GetLabelName returns only its
        /// name.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotLabel GetLabel([In()] [ComAliasName("KernelOM.IRobotLabelType")] IRobotLabelType lab_type);
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRobotCollection GetLabels();
        
        /// <summary>
        /// The section name goes across as a BSTR together with a CBool-aliased reverse flag.
        /// SetOffset below has the same shape.
        /// </summary>
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetSection([In()] [MarshalAs(UnmanagedType.BStr)] string _section_name, [In()] [ComAliasName("KernelOM.CBool")] bool _reverse);
        
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotSelection GetSimpleBars();
        
        /// <summary>
        /// Same parameter shape as SetSection: a name plus a reverse flag.
        /// </summary>
        [DispId(1610809370)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOffset([In()] [MarshalAs(UnmanagedType.BStr)] string _offset_name, [In()] [ComAliasName("KernelOM.CBool")] bool _reverse);
        
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeOrientation();
        
        /// <summary>
        /// Takes an IRobotGeoCoordinateAxisSense value, while ChangeOrientation just above takes no
        /// argument.
        /// </summary>
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetOrientation([In()] [ComAliasName("KernelOM.IRobotGeoCoordinateAxisSense")] IRobotGeoCoordinateAxisSense _dir);
        
        /// <summary>
        /// Returns nine doubles through out parameters named _mRC, row first then column, so _m01
        /// is row 0, column 1. A caller must supply all nine variables.
        /// </summary>
        [DispId(1610809375)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLocalMtx(
                        out double _m00, 
                        out double _m01, 
                        out double _m02, 
                        out double _m10, 
                        out double _m11, 
                        out double _m12, 
                        out double _m20, 
                        out double _m21, 
                        out double _m22);
        
        /// <summary>
        /// Takes the three components of a local Z vector as separate doubles and returns one
        /// double.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double CalcGamma([In()] double _local_Z_x, [In()] double _local_Z_y, [In()] double _local_Z_z);
        
        /// <summary>
        /// Returns nothing itself. Data can only come back through the caller-created
        /// RobotBarElementDataSet passed in.
        /// </summary>
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetElemsData([In()] [MarshalAs(UnmanagedType.Interface)] RobotBarElementDataSet _ret_data);
        
        /// <summary>
        /// Takes three caller-supplied RobotGeoPoint3D objects, one per local axis name, and
        /// returns void. Any output can only come back through those objects.
        /// </summary>
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLCS([In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _x, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _y, [In()] [MarshalAs(UnmanagedType.Interface)] RobotGeoPoint3D _z);
    }
    
    /// <summary>
    /// Has two accessors, keyed by case and mode numbers.
    /// </summary>
    [ComImport()]
    [Guid("EAD69121-BE44-4A7E-9874-053A1BFA8253")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(((short)(4160)))]
    public interface IRobotBarBucklingServer
    {
        
        /// <summary>
        /// Takes a case number and a mode number and returns a double.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double CriticalCoef([In()] int case_num, [In()] int mode_num);
        
        /// <summary>
        /// Adds a bar number in front of the same case and mode pair that CriticalCoef takes, and
        /// returns a RobotBarBucklingData object.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotBarBucklingData EigenValue([In()] int bar_num, [In()] int case_num, [In()] int mode_num);
    }
    
    /// <summary>
    /// Numbering starts at 1, so default(IRobotBarCableAssemblingParamType) is not a named member.
    /// </summary>
    public enum IRobotBarCableAssemblingParamType
    {
        I_BCAPT_STRESSES_SIGMA = 1,
        I_BCAPT_FORCE_FO = 2,
        I_BCAPT_LENGTH_L = 3,
        I_BCAPT_ELONGATION_DL_RELATIVE = 4,
        I_BCAPT_ELONGATION_DL = 5,
    }
    
    /// <summary>
    /// X, Y and Z are 0 to 2, but ENTIRE_STRUCTURE jumps to 15, so the values are not contiguous.
    /// Code must not iterate from 0 up to the count of members.
    /// </summary>
    public enum IRobotBarDeadRecordValues
    {
        I_BDRV_X = 0,
        I_BDRV_Y = 1,
        I_BDRV_Z = 2,
        /// <summary>
        /// Set explicitly to 15 and not to the next value after Z.
        /// </summary>
        I_BDRV_ENTIRE_STRUCTURE = 15,
    }
}
