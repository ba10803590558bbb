/*
 * Declares COM interop classes, plus one enumeration, through which managed code calls into a
 * native component. Each class is marked ComImport with a CLSID Guid, so creating one with new
 * asks COM to create that coclass, and each method is extern with InternalCall, so the runtime
 * forwards the call to the native object instead of running a managed body.
 * ClassInterfaceType.None generates no class interface, so calls go through the interfaces each
 * class implements. The joint classes and the connection server share RJointConnectionInfo: the
 * server creates and returns those objects, and each joint class's SetToRobot and GetFromRobot
 * takes one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    /// <summary>
    /// Coclass for a numbered member collection. Members are reached by number through Get, New,
    /// Save and Delete. GetUserNo is the only member here that takes an index rather than a number.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("0A42A577-9982-42CB-8A35-0626B0A44303"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class RDimMembersClass : IRDimMembers, RDimMembers
    {
        /// <summary>
        /// Takes a position-style index and returns an int, while every other member of this class
        /// takes a number; the two must not be swapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern int GetUserNo([In] int index);
        /// <summary>
        /// The returned RDimMember is marshaled as a COM interface pointer, so changes to it stay
        /// on that native object until it is passed back to Save.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern RDimMember Get([In] int no);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] RDimMember val);
        /// <summary>
        /// Takes two numbers, like_no and new_no; the returned member is a native interface
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RDimMember New([In] int like_no, [In] int new_no);
        /// <summary>
        /// Returns an int whose meaning is set by the native side, so check it rather than assume
        /// success.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern int Delete([In] int no);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Generate([MarshalAs(UnmanagedType.IDispatch), In] object @in);
    }
    /// <summary>
    /// Coclass holding per-item values and compound settings, each keyed by an
    /// IRDimProfDefItemType. Numeric values take a second IRDimProfDefValType key, and the compound
    /// name, base and type each have a paired setter and getter with the same item key.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A0EC047E-1832-4003-B334-C2786157CD9D")]
    [ComImport]
    public class RDimProfDefClass : IRDimProfDef, RDimProfDef
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void Clear();
        /// <summary>
        /// WriteValue and ReadValue use the same item and value-type pair, so a read with the same
        /// two keys addresses the same slot that was written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void WriteValue([In] IRDimProfDefItemType item, [In] IRDimProfDefValType _type, [In] double val);
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double ReadValue([In] IRDimProfDefItemType item, [In] IRDimProfDefValType _type);
        /// <summary>
        /// Name crosses as a BSTR, and GetCmpndName returns one, which the interop layer converts
        /// to a managed string.
        /// </summary>
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCmpndName([In] IRDimProfDefItemType item, [MarshalAs(UnmanagedType.BStr), In] string Name);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCmpndName([In] IRDimProfDefItemType item);
        [DispId(1610743818), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCmpndBase([In] IRDimProfDefItemType item, [MarshalAs(UnmanagedType.BStr), In] string Base);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)]
        public virtual extern string GetCmpndBase([In] IRDimProfDefItemType item);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCmpndType([In] IRDimProfDefItemType item, [In] IRDimProfDefType Type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)]
        public virtual extern IRDimProfDefType GetCmpndType([In] IRDimProfDefItemType item);
    }
    /// <summary>
    /// Coclass storing force and moment values in several fixed groups, each with a Write method
    /// taking values in and a Read method returning them through out parameters in the same order.
    /// </summary>
    [Guid("6300A261-96F7-4802-96FA-A8E928AF9BF5"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RDimSimEffDefClass : IRDimSimEffDef, RDimSimEffDef
    {
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// The six doubles keep the order N, QY, QZ, MX, MY, MZ, which ReadForces repeats, so
        /// arguments must be passed positionally in exactly this sequence.
        /// </summary>
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteForces([In] double N, [In] double QY, [In] double QZ, [In] double MX, [In] double MY, [In] double MZ);
        /// <summary>
        /// Out parameters are filled by the native call; the caller's variables hold the values
        /// only after it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void ReadForces(out double N, out double QY, out double QZ, out double MX, out double MY, out double MZ);
        /// <summary>
        /// Set 1 stores three values per IRDimEffDefDirType, so each direction keeps its own M1,
        /// M2, M12 triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void WriteValuesSet1([In] IRDimEffDefDirType _type, [In] double M1, [In] double M2, [In] double M12);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadValuesSet1([In] IRDimEffDefDirType _type, out double M1, out double M2, out double M12);
        /// <summary>
        /// Set 2 stores five values per direction, in the same parameter order that ReadValuesSet2
        /// returns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void WriteValuesSet2([In] IRDimEffDefDirType _type, [In] double MP_MAX, [In] double MN_MAX, [In] double M_MID, [In] double M_1P4L, [In] double M_3P4L);
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadValuesSet2([In] IRDimEffDefDirType _type, out double MP_MAX, out double MN_MAX, out double M_MID, out double M_1P4L, out double M_3P4L);
        /// <summary>
        /// Single values keyed by both a direction and an extra value type; ReadExtraValue returns
        /// the value through an out parameter instead of a return value.
        /// </summary>
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteExtraValue([In] IRDimEffDefDirType _dirType, [In] IRDimEffDefExtValType _valType, [In] double val);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ReadExtraValue([In] IRDimEffDefDirType _dirType, [In] IRDimEffDefExtValType _valType, out double ret);
    }
    /// <summary>
    /// Coclass for a stream of longs, doubles and text. The read and write methods take no position
    /// or selector, so any current position is kept by the native object; SeekSet and Size are the
    /// only members that take an IRDimStreamType.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None), Guid("211A46CA-5395-4857-8443-E847E2C6BB45")]
    public class RDimStreamClass : IRDimStream, RDimStream
    {
        /// <summary>
        /// Clear has no arguments, so it acts on the whole object rather than on one
        /// IRDimStreamType.
        /// </summary>
        [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern int Size([In] IRDimStreamType _type);
        /// <summary>
        /// pos is a plain int, so the native side decides what an out-of-range value does.
        /// </summary>
        [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SeekSet([In] IRDimStreamType _type, [In] int pos);
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteLong([In] int val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern int ReadLong();
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteDouble([In] double val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern double ReadDouble();
        /// <summary>
        /// Text crosses as a BSTR in both directions, as in ReadText below.
        /// </summary>
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WriteText([MarshalAs(UnmanagedType.BStr), In] string val);
        [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadText();
    }
    /// <summary>
    /// Coclass exposing unit coefficients, names and formatting per IRDimUnitType. Refresh takes an
    /// int flag rather than a bool, so the caller passes an integer value.
    /// </summary>
    [Guid("DD7C8DB8-44F3-4DD9-AC95-FBABF85C715E"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RDimUnitsClass : IRDimUnits, RDimUnits
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Refresh([In] int AreRobotUnits);
        /// <summary>
        /// Returns a double coefficient for the given unit type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern double ReadToUserCoef([In] IRDimUnitType Type);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadUserName([In] IRDimUnitType Type);
        /// <summary>
        /// Formats val for the given unit type and returns the text as a BSTR converted to a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Format([In] IRDimUnitType Type, [In] double val);
    }
    /// <summary>
    /// Joint coclass with no FCanCreate type-library flag in its attributes. It moves data between
    /// an RJointConnectionInfo and the native model through SetToRobot and GetFromRobot.
    /// </summary>
    [Guid("18675556-7A9E-4C5D-A965-DA27EC952289"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RJointBeamColumnClass : IRJointBeamColumn, RJointBeamColumn
    {
        /// <summary>
        /// Both methods take the info object as an [In] interface pointer, so even GetFromRobot
        /// returns nothing and can only act on the passed object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
    }
    /// <summary>
    /// Same SetToRobot and GetFromRobot pair as the beam-column class, with the same DispIds, for
    /// another joint kind.
    /// </summary>
    [Guid("6DC20283-6DA2-4784-AC14-DB555EF73B51"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RJointBeamGirderClass : IRJointBeamGirder, RJointBeamGirder
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
    }
    /// <summary>
    /// Values are explicit and must stay at 0 and 1, since they cross the COM boundary as plain
    /// integers.
    /// </summary>
    public enum RJointCoeffPunchingMethodType
    {
        I_JCPMT_LESCOURAC_METHOD = 0,
        I_JCPMT_BAEL_METHOD = 1
    }
    /// <summary>
    /// Exposes only Exist, which returns bool; with no MarshalAs, the COM interop default for bool
    /// applies.
    /// </summary>
    [Guid("117AC10E-CE9C-45AE-9AC9-2C48620A5C01"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RJointColumnBracketClass : IRJointColumnBracket, RJointColumnBracket
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        public virtual extern bool Exist();
    }
    /// <summary>
    /// Same info-exchange pair as the other joint classes, taking RJointConnectionInfo.
    /// </summary>
    [Guid("BF2CC156-A8F6-419C-9F23-FB335F5958F3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RJointConcreteColumnClass : IRJointConcreteColumn, RJointConcreteColumn
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void SetToRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
    }
    /// <summary>
    /// Server for numbered joint connections. CreateInfo and GetInfo return RJointConnectionInfo
    /// objects for the joint classes' SetToRobot and GetFromRobot, and Create and Get return
    /// IRJointConnection. Connections are addressed by int number; Find, FindWithId and
    /// GetAllNumbers are the ways shown to obtain numbers.
    /// </summary>
    [Guid("7D1D121D-D543-47AB-A82A-2F400C27DB02"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RJointConnectionServerClass : IRJointConnectionServer, RJointConnectionServer
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RJointConnectionInfo CreateInfo();
        /// <summary>
        /// joint_type selects which kind of IRJointConnection the native server builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRJointConnection Create([In] IRJointConnectionType joint_type);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RJointConnectionInfo GetInfo([In] int num);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRJointConnection Get([In] int num);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void Delete([In] int num);
        /// <summary>
        /// sel_text is passed as a BSTR and the result is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern int Find([MarshalAs(UnmanagedType.BStr), In] string sel_text);
        /// <summary>
        /// Returns the connection numbers as an IRobotNumbersArray interface, which can then be
        /// passed to Get, GetInfo, Delete or Calculate.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern IRobotNumbersArray GetAllNumbers();
        /// <summary>
        /// Takes a connection number and an RJointLoad interface and returns a double computed by
        /// the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)]
        public virtual extern double Calculate([In] int num, [MarshalAs(UnmanagedType.Interface), In] RJointLoad joint_loads);
        /// <summary>
        /// Same inputs as Calculate plus file_path, passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)]
        public virtual extern double CalculateNote([In] int num, [MarshalAs(UnmanagedType.Interface), In] RJointLoad joint_loads, [In, MarshalAs(UnmanagedType.BStr)] string file_path);
        /// <summary>
        /// Returns int rather than bool, unlike Exist on the bracket class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)]
        public virtual extern int Exist([In] int num);
        /// <summary>
        /// Looks up by unique_id instead of by text, and returns an int like Find.
        /// </summary>
        [DispId(1610743819), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindWithId([In] int unique_id);
        [DispId(1610743820), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetExt([In] IRJointExtType ext);
    }
    /// <summary>
    /// Column-base joint coclass. Besides the info exchange, it gets and sets material names per
    /// IRJointColumnBElementType, returns bolt data vectors selected by an int flag, and toggles
    /// checks per IRJointColumnBaseCEBFailureType.
    /// </summary>
    [Guid("8FF0E43F-8F92-44F8-8559-CC8C0F2CC804"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RJointFixedColumnBaseClass : IRJointFixedColumnBase, RJointFixedColumnBase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
        /// <summary>
        /// GetMaterialName and SetMaterialName use the same element-type key, so a set followed by
        /// a get with that key addresses the same entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMaterialName([In] IRJointColumnBElementType Type);
        [DispId(1610809363), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMaterialName([In] IRJointColumnBElementType Type, [MarshalAs(UnmanagedType.BStr), In] string input);
        /// <summary>
        /// from_anchors_base is an int, not a bool; it is passed as given to the three bolt vector
        /// methods, which return native array interfaces.
        /// </summary>
        [DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray BoltsDimensionNamesVector([In] int from_anchors_base);
        [DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNamesArray BoltsClassVector([In] int from_anchors_base);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809377)]
        public virtual extern RobotValuesArray BoltsDimensionsVector([In] int from_anchors_base);
        /// <summary>
        /// Setter and query share the failure-type key; the setter's bool uses the interop default
        /// marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
        public virtual extern void TurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type, [In] bool input);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809379)]
        public virtual extern bool IsTurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type);
    }
    /// <summary>
    /// Another joint kind using the shared SetToRobot and GetFromRobot pair with
    /// RJointConnectionInfo.
    /// </summary>
    [Guid("BA8FBEF7-1A32-4592-8468-026F5F147C72"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RJointGussetCrossClass : IRJointGussetCross, RJointGussetCross
    {
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
    /// <summary>
    /// Same info-exchange pair again, with the same DispIds as the other joint classes.
    /// </summary>
    [Guid("FB8D3AA8-7C3E-4D9C-A94F-712F8DCB88F9"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RJointGussetFlangeClass : IRJointGussetFlange, RJointGussetFlange
    {
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFromRobot([MarshalAs(UnmanagedType.Interface), In] RJointConnectionInfo info);
    }
}
