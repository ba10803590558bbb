/*
 * Declares a COM-imported dual interface through which .NET code reads values from a native
 * object: 96 get-only properties, of which eight return int and the rest return double. Nothing
 * here holds state or runs managed logic. The runtime forwards each getter either through the
 * object's vtable or through IDispatch using the member's DispId. DispIds run consecutively from
 * 0x60020000 to 0x6002005F in declaration order, and that same order fixes the vtable slots, so
 * the declaration has to stay in step with the native type's layout. Callers obtain an instance by
 * casting a COM object they already hold to this interface.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// ComImport means the runtime never generates an implementation. Casting a runtime-callable
    /// wrapper to this type triggers QueryInterface with this GUID and throws InvalidCastException
    /// if the object does not answer it. With no InterfaceType attribute the runtime treats the
    /// interface as dual, so the three IUnknown and four IDispatch methods occupy slots 0 to 6 and
    /// the first getter lands in slot 7.
    /// </summary>
    [ComImport()]
    [Guid("CDB9FC3E-8DD7-4979-A890-42DE6E2AB18F")]
    [TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRDimCodeResE32_1 {
        
        /// <summary>
        /// IsBuckY is member 0, with DispId 0x60020000 (1610743808 decimal), in vtable slot 7. The
        /// low 16 bits of every DispId in this interface equal the member's zero-based position.
        /// The getter returns int rather than bool, so treating a value as a flag, for example with
        /// != 0, is the caller's reading and nothing this declaration enforces. No setter is
        /// declared, so any assignment fails at compile time.
        /// </summary>
        [DispId(0x60020000)]
        int IsBuckY {
            // InternalCall on a bodiless accessor sends the call into the COM object rather than
            // to managed code. PreserveSig is not applied, so a failing HRESULT from the native
            // getter surfaces as an exception instead of a returned code.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020000)]
            get;
        }
        
        /// <summary>
        /// IsBuckZ is the int counterpart at DispId 0x60020001, in slot 8. Swapping it with IsBuckY
        /// would make each name call the other's native getter, because early-bound calls go by
        /// position.
        /// </summary>
        [DispId(0x60020001)]
        int IsBuckZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020001)]
            get;
        }
        
        /// <summary>
        /// The eight doubles from StrsShearY to StrsLftEdgeMZ take DispIds 0x60020002 to
        /// 0x60020009. Each property read is a separate call across the COM boundary, so code that
        /// uses a value several times can read it once into a local.
        /// </summary>
        [DispId(0x60020002)]
        double StrsShearY {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020002)]
            get;
        }
        
        [DispId(0x60020003)]
        double StrsShearZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020003)]
            get;
        }
        
        [DispId(0x60020004)]
        double StrsComp {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020004)]
            get;
        }
        
        [DispId(0x60020005)]
        double StrsTens {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020005)]
            get;
        }
        
        /// <summary>
        /// The four edge properties alternate suffixes (upper MY, right MZ, lower MY, left MZ) and
        /// fill slots 13 to 16. Regrouping them by suffix would shift their positions and make each
        /// name reach a different native getter.
        /// </summary>
        [DispId(0x60020006)]
        double StrsUprEdgeMY {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020006)]
            get;
        }
        
        [DispId(0x60020007)]
        double StrsRgtEdgeMZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020007)]
            get;
        }
        
        [DispId(0x60020008)]
        double StrsLowEdgeMY {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020008)]
            get;
        }
        
        [DispId(0x60020009)]
        double StrsLftEdgeMZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020009)]
            get;
        }
        
        /// <summary>
        /// ClassOfSect and ClassOfSectElem1 to ClassOfSectElem4 return int at DispIds 0x6002000A to
        /// 0x6002000E, positions 10 to 14. These are five separate members, not an indexed
        /// collection, so code that walks them has to name each property.
        /// </summary>
        [DispId(0x6002000A)]
        int ClassOfSect {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000A)]
            get;
        }
        
        [DispId(0x6002000B)]
        int ClassOfSectElem1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000B)]
            get;
        }
        
        [DispId(0x6002000C)]
        int ClassOfSectElem2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000C)]
            get;
        }
        
        [DispId(0x6002000D)]
        int ClassOfSectElem3 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000D)]
            get;
        }
        
        [DispId(0x6002000E)]
        int ClassOfSectElem4 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000E)]
            get;
        }
        
        /// <summary>
        /// WebSlend is at position 15 and WebSlend1 follows at 16. The numbered suffix marks a
        /// separate member with its own DispId, not an element of WebSlend.
        /// </summary>
        [DispId(0x6002000F)]
        double WebSlend {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002000F)]
            get;
        }
        
        [DispId(0x60020010)]
        double WebSlend1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020010)]
            get;
        }
        
        [DispId(0x60020011)]
        double UppFlanSlend {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020011)]
            get;
        }
        
        /// <summary>
        /// LowFlanSlend1 and LowFlanSlend2 sit at DispIds 0x60020012 and 0x60020013, directly after
        /// UppFlanSlend, which has no numbered partner.
        /// </summary>
        [DispId(0x60020012)]
        double LowFlanSlend1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020012)]
            get;
        }
        
        [DispId(0x60020013)]
        double LowFlanSlend2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020013)]
            get;
        }
        
        /// <summary>
        /// Vtable calls use position and late-bound calls use the DispId, so the managed property
        /// name never reaches the native side. Renaming a member such as BuckSLendLamy or
        /// BuclSlendLamz would change only the managed spelling and not which native getter runs.
        /// </summary>
        [DispId(0x60020014)]
        double BuckSLendLamy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020014)]
            get;
        }
        
        [DispId(0x60020015)]
        double BuclSlendLamz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020015)]
            get;
        }
        
        [DispId(0x60020016)]
        double BuckRelSlendLaby {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020016)]
            get;
        }
        
        [DispId(0x60020017)]
        double BuckRelSlendLabz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020017)]
            get;
        }
        
        [DispId(0x60020018)]
        double LatBuckSlendLamlt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020018)]
            get;
        }
        
        /// <summary>
        /// MaxBuckSlend is at DispId 0x60020019, which is position 25 and vtable slot 7 + 25 = 32.
        /// </summary>
        [DispId(0x60020019)]
        double MaxBuckSlend {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020019)]
            get;
        }
        
        /// <summary>
        /// BuckParamKy, BuckParamKz and LatBuckParamKlt take DispIds 0x6002001A to 0x6002001C.
        /// </summary>
        [DispId(0x6002001A)]
        double BuckParamKy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001A)]
            get;
        }
        
        [DispId(0x6002001B)]
        double BuckParamKz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001B)]
            get;
        }
        
        [DispId(0x6002001C)]
        double LatBuckParamKlt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001C)]
            get;
        }
        
        /// <summary>
        /// The seven strength doubles from PlastAxForcStrenNplrd to OverallBuckStrenNbrd cover
        /// DispIds 0x6002001D to 0x60020023, which are vtable slots 36 to 42.
        /// </summary>
        [DispId(0x6002001D)]
        double PlastAxForcStrenNplrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001D)]
            get;
        }
        
        [DispId(0x6002001E)]
        double TensStrenNurd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001E)]
            get;
        }
        
        [DispId(0x6002001F)]
        double PlastTensStrenNtrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002001F)]
            get;
        }
        
        [DispId(0x60020020)]
        double PlastCompStrenNcrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020020)]
            get;
        }
        
        [DispId(0x60020021)]
        double BuckStrenNbyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020021)]
            get;
        }
        
        [DispId(0x60020022)]
        double BuckStrenNbzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020022)]
            get;
        }
        
        [DispId(0x60020023)]
        double OverallBuckStrenNbrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020023)]
            get;
        }
        
        /// <summary>
        /// LatBuckLengthLd returns double at 0x60020024, but its neighbour LatBuckParamLd returns
        /// int. Reading the int into a double widens implicitly, while storing the double in an int
        /// needs an explicit cast.
        /// </summary>
        [DispId(0x60020024)]
        double LatBuckLengthLd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020024)]
            get;
        }
        
        /// <summary>
        /// LatBuckParamLd at 0x60020025 is the last int-returning member; every member after it
        /// returns double.
        /// </summary>
        [DispId(0x60020025)]
        int LatBuckParamLd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020025)]
            get;
        }
        
        [DispId(0x60020026)]
        double InteractParamAlfa {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020026)]
            get;
        }
        
        [DispId(0x60020027)]
        double InteractParamBeta {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020027)]
            get;
        }
        
        /// <summary>
        /// LatBuckParamC1 and LatBuckParamC2 take DispIds 0x60020028 and 0x60020029 and sit between
        /// the two InteractParam pairs rather than with the other LatBuck members. Their placement
        /// follows the native order, not grouping by name.
        /// </summary>
        [DispId(0x60020028)]
        double LatBuckParamC1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020028)]
            get;
        }
        
        [DispId(0x60020029)]
        double LatBuckParamC2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020029)]
            get;
        }
        
        /// <summary>
        /// WarpingConstantIw is at 0x6002002A and TorsMomInertIt at 0x6002002B, which are positions
        /// 42 and 43.
        /// </summary>
        [DispId(0x6002002A)]
        double WarpingConstantIw {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002A)]
            get;
        }
        
        [DispId(0x6002002B)]
        double TorsMomInertIt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002B)]
            get;
        }
        
        [DispId(0x6002002C)]
        double InteractParamMiy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002C)]
            get;
        }
        
        [DispId(0x6002002D)]
        double InteractParamMiz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002D)]
            get;
        }
        
        [DispId(0x6002002E)]
        double InteractParamMilt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002E)]
            get;
        }
        
        /// <summary>
        /// The moment strengths run from PlastMomStrenMplyrd at 0x6002002F to LatBuckMomStrenmbrd
        /// at 0x60020039. The Y and Z members alternate in pairs, so each Z member's DispId is one
        /// above its Y partner.
        /// </summary>
        [DispId(0x6002002F)]
        double PlastMomStrenMplyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002002F)]
            get;
        }
        
        [DispId(0x60020030)]
        double PlastMomStrenMplzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020030)]
            get;
        }
        
        [DispId(0x60020031)]
        double ElastMomStrenMelyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020031)]
            get;
        }
        
        [DispId(0x60020032)]
        double ElastMomStrenMelzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020032)]
            get;
        }
        
        [DispId(0x60020033)]
        double ReducMomStrenMcyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020033)]
            get;
        }
        
        [DispId(0x60020034)]
        double ReducMomStrenMczrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020034)]
            get;
        }
        
        [DispId(0x60020035)]
        double ReducMomStrenMnyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020035)]
            get;
        }
        
        [DispId(0x60020036)]
        double ReducMomStrenMnzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020036)]
            get;
        }
        
        [DispId(0x60020037)]
        double ReducMomStrenMvyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020037)]
            get;
        }
        
        [DispId(0x60020038)]
        double ReducMomStrenMvzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020038)]
            get;
        }
        
        [DispId(0x60020039)]
        double LatBuckMomStrenmbrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020039)]
            get;
        }
        
        /// <summary>
        /// EffectiveMomenMeff at 0x6002003A and CritMomenMcr at 0x6002003B follow the moment
        /// strengths directly.
        /// </summary>
        [DispId(0x6002003A)]
        double EffectiveMomenMeff {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003A)]
            get;
        }
        
        [DispId(0x6002003B)]
        double CritMomenMcr {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003B)]
            get;
        }
        
        /// <summary>
        /// ShearStrenTplyrd and ShearStrenTplzrd take DispIds 0x6002003C and 0x6002003D, which are
        /// slots 67 and 68.
        /// </summary>
        [DispId(0x6002003C)]
        double ShearStrenTplyrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003C)]
            get;
        }
        
        [DispId(0x6002003D)]
        double ShearStrenTplzrd {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003D)]
            get;
        }
        
        /// <summary>
        /// BuckCoeffXy, BuckCoeffXz and BuckCoeffMinXi are three independent reads at 0x6002003E to
        /// 0x60020040. Any relation between them is computed natively; this interface does not
        /// check it.
        /// </summary>
        [DispId(0x6002003E)]
        double BuckCoeffXy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003E)]
            get;
        }
        
        [DispId(0x6002003F)]
        double BuckCoeffXz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002003F)]
            get;
        }
        
        [DispId(0x60020040)]
        double BuckCoeffMinXi {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020040)]
            get;
        }
        
        [DispId(0x60020041)]
        double LatBuckParamFilt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020041)]
            get;
        }
        
        [DispId(0x60020042)]
        double LatBuckCoeffXlt {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020042)]
            get;
        }
        
        /// <summary>
        /// LaodLevel is at DispId 0x60020043, which is position 67 and slot 74. Its spelling is
        /// only the managed name, and the call is routed by position or DispId.
        /// </summary>
        [DispId(0x60020043)]
        double LaodLevel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020043)]
            get;
        }
        
        /// <summary>
        /// MaterCoeffGamma0 to MaterCoeffGamma2 use DispIds 0x60020044 to 0x60020046. As with the
        /// other numbered members, they are separate properties and not an array.
        /// </summary>
        [DispId(0x60020044)]
        double MaterCoeffGamma0 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020044)]
            get;
        }
        
        [DispId(0x60020045)]
        double MaterCoeffGamma1 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020045)]
            get;
        }
        
        [DispId(0x60020046)]
        double MaterCoeffGamma2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020046)]
            get;
        }
        
        /// <summary>
        /// CompParamBetaA and LatBuckParamBetaW at 0x60020047 and 0x60020048 come before the four
        /// BendParam members at 0x60020049 to 0x6002004C.
        /// </summary>
        [DispId(0x60020047)]
        double CompParamBetaA {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020047)]
            get;
        }
        
        [DispId(0x60020048)]
        double LatBuckParamBetaW {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020048)]
            get;
        }
        
        [DispId(0x60020049)]
        double BendParamBetMy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020049)]
            get;
        }
        
        [DispId(0x6002004A)]
        double BendParamBetaMz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004A)]
            get;
        }
        
        [DispId(0x6002004B)]
        double BendParamBetaMlty {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004B)]
            get;
        }
        
        [DispId(0x6002004C)]
        double BendParamBetaMltz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004C)]
            get;
        }
        
        /// <summary>
        /// MomStrengthMpzEuro at 0x6002004D has no Y counterpart in this interface.
        /// </summary>
        [DispId(0x6002004D)]
        double MomStrengthMpzEuro {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004D)]
            get;
        }
        
        /// <summary>
        /// MaterialCapacityFy is at DispId 0x6002004E, position 78, slot 85.
        /// </summary>
        [DispId(0x6002004E)]
        double MaterialCapacityFy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004E)]
            get;
        }
        
        /// <summary>
        /// The four section moduli alternate by axis as elastic Y, plastic Y, elastic Z, plastic Z
        /// at 0x6002004F to 0x60020052. The effective moduli follow at 0x60020053 and 0x60020054.
        /// </summary>
        [DispId(0x6002004F)]
        double ElastSectModulWyel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002004F)]
            get;
        }
        
        [DispId(0x60020050)]
        double PlastSectModulWypl {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020050)]
            get;
        }
        
        [DispId(0x60020051)]
        double ElastSectModulWzel {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020051)]
            get;
        }
        
        [DispId(0x60020052)]
        double PlastSectModulWzpl {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020052)]
            get;
        }
        
        [DispId(0x60020053)]
        double EffSectModulWyeff {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020053)]
            get;
        }
        
        [DispId(0x60020054)]
        double EffSectModulWzeff {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020054)]
            get;
        }
        
        [DispId(0x60020055)]
        double EffSectAreaSeff {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020055)]
            get;
        }
        
        /// <summary>
        /// FlangeAreaAf and FlangeAreaAw sit at 0x60020056 and 0x60020057, just after
        /// EffSectAreaSeff at 0x60020055.
        /// </summary>
        [DispId(0x60020056)]
        double FlangeAreaAf {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020056)]
            get;
        }
        
        [DispId(0x60020057)]
        double FlangeAreaAw {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020057)]
            get;
        }
        
        /// <summary>
        /// AxForceExcentrEny and AxForcExcentrEnz are spelled differently but are still a
        /// consecutive Y/Z pair at 0x60020058 and 0x60020059.
        /// </summary>
        [DispId(0x60020058)]
        double AxForceExcentrEny {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020058)]
            get;
        }
        
        [DispId(0x60020059)]
        double AxForcExcentrEnz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x60020059)]
            get;
        }
        
        /// <summary>
        /// BuckCurveNumbY and BuckCurveNumbZ return double like their neighbours, so a caller that
        /// needs an integer must convert explicitly and decide how to round.
        /// </summary>
        [DispId(0x6002005A)]
        double BuckCurveNumbY {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005A)]
            get;
        }
        
        [DispId(0x6002005B)]
        double BuckCurveNumbZ {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005B)]
            get;
        }
        
        /// <summary>
        /// BuckCurveCoeffAlfy and BuckCurveCoeffAlfz take DispIds 0x6002005C and 0x6002005D, which
        /// are slots 99 and 100.
        /// </summary>
        [DispId(0x6002005C)]
        double BuckCurveCoeffAlfy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005C)]
            get;
        }
        
        [DispId(0x6002005D)]
        double BuckCurveCoeffAlfz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005D)]
            get;
        }
        
        [DispId(0x6002005E)]
        double BuckParamFiy {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005E)]
            get;
        }
        
        /// <summary>
        /// BuckParamFiz is the last member, at DispId 0x6002005F (1610743903 decimal), position 95
        /// and vtable slot 102. Any member appended after it would occupy slot 103, and calling it
        /// works only if the native interface actually provides a method there.
        /// </summary>
        [DispId(0x6002005F)]
        double BuckParamFiz {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6002005F)]
            get;
        }
    }
}
