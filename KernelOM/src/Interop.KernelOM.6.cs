/*
 * Gives managed code a read-only view of a COM object's results through sixty-one getters:
 * fifty-eight return double and three return int, and there are no setters or methods. A caller
 * gets an instance by casting a runtime-callable wrapper to the interface, which makes the runtime
 * query the COM object for it by its GUID. Each property read then calls the matching getter on
 * the COM side. Nothing is stored on the managed side, so every read crosses to the object and
 * returns what it reports at that moment. Declaration order fixes how early-bound callers reach
 * each getter, and the DispIds fix how late-bound callers reach it.
 */
namespace KernelOM {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The GUID is the interface identifier used when a wrapper is cast to this type; if the COM
    /// object does not answer QueryInterface for it, the cast throws InvalidCastException.
    /// ComImport marks the type as defined by COM rather than by this assembly. The TypeLibType
    /// value 4160 is the sum of the TypeLibTypeFlags FDispatchable (4096) and FDual (64), marking
    /// an interface that can be reached both through IDispatch and through its vtable.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("BAAE3BC8-3D1E-4F16-8B56-3D7A0422F364")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IRDimCodeResCM66 {
        
        /// <summary>
        /// No InterfaceType attribute is given, so the runtime treats the interface as dual and
        /// binds early-bound calls by vtable position. After the three IUnknown slots and the four
        /// IDispatch slots, this first getter is slot 7, and each later getter takes the next slot
        /// in declaration order. Inserting, removing or reordering properties shifts every later
        /// slot, so calls would reach a different getter on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        int IsBuckY {
            // The getter carries the same DispId as its property, 1610743808, which late-bound
            // IDispatch callers use to find it. InternalCall leaves the getter without a managed
            // body, so the wrapper forwards the call to the COM object.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the second int getter, at slot 8 with DispId base plus 1. The DispIds climb by
        /// one per property from 1610743808 to 1610743868, so the 61 members have 61 distinct IDs
        /// with no gaps.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        int IsBuckZ {
            // Without PreserveSig, a failing HRESULT from the COM getter becomes a managed
            // exception instead of a returned value, so any read here or below can throw.
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the first double getter. The COM side returns it through an out pointer
        /// alongside an HRESULT, and the marshaler turns that pointer into the double return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double StrsShearY {
            // Nothing is cached on the managed side, so two reads make two calls to the object and
            // can differ if the object changes between them.
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsShearZ forms a Y/Z pair with the getter above, a pattern repeated through much of
        /// the interface. Each member of a pair has its own slot, so swapping the two declarations
        /// would swap the values that early-bound callers receive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        double StrsShearZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// As the fifth property, StrsMax sits at slot 7 + 4 = 11 with DispId 1610743808 + 4 =
        /// 1610743812, which shows how position and number stay aligned throughout.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double StrsMax {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsMom, StrsTens and StrsComp follow at slots 12, 13 and 14. All of them are get-only,
        /// so assigning to any of them does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double StrsMom {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double StrsTens {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        double StrsComp {
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This starts a group of four getters at slots 15 to 18, whose names alternate MY and MZ,
        /// so Y and Z here are not adjacent pairs as they were earlier.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        double StrsUprEdgeMY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double StrsRgtEdgeMZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        double StrsLowEdgeMY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double StrsLftEdgeMZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The Tube group repeats the same four-name pattern at slots 19 to 22, with DispIds
        /// 1610743820 to 1610743823. It is a separate set of getters, not an alias of the group
        /// above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        double StrsTubeUprMY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        double StrsTubeRgtMZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        double StrsTubeLowMY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        double StrsTubeLftMZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsTmp1 and StrsTmp2 occupy slots 23 and 24 like any other getter. Even if no caller
        /// reads them, they must stay declared so that the getters after them keep their slot
        /// numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        double StrsTmp1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        double StrsTmp2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsFinP1 to StrsFinP4 take slots 25 to 28 and DispIds 1610743826 to 1610743829, and
        /// their numeric suffix runs in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double StrsFinP1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        double StrsFinP2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        double StrsFinP3 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        double StrsFinP4 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Four Tube variants of the FinP getters follow at slots 29 to 32.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        double StrsTubeFinP1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        double StrsTubeFinP2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        double StrsTubeFinP3 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        double StrsTubeFinP4 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsP1 to StrsP4 sit at slots 33 to 36, and StrsTubeP1 to StrsTubeP4 follow at 37 to 40.
        /// With four similar groups of four, a misplaced line still compiles but shifts values at
        /// run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        double StrsP1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        double StrsP2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        double StrsP3 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        double StrsP4 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        double StrsTubeP1 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        double StrsTubeP2 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        double StrsTubeP3 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// StrsTubeP4, at slot 40, closes the sixteen numbered getters that began with StrsFinP1 at
        /// slot 25.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        double StrsTubeP4 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This begins the getters prefixed Buck, at slots 41 to 53, which mostly pair Y with Z.
        /// Each read is a separate call, so the two halves of a pair are not fetched together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        double BuckSlendY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        double BuckSlendZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        double BuckStrsKY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        double BuckStrsKZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        double BuckMiY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        double BuckMiZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        double BuckCoefKY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        double BuckCoefKZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BuckCoefK1YZ comes before BuckCoefK1Y and BuckCoefK1Z, so the three K1 getters fill
        /// slots 49, 50 and 51 in that order rather than following the Y-then-Z rule.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        double BuckCoefK1YZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        double BuckCoefK1Y {
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        double BuckCoefK1Z {
            [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BuckImpCoefKFY and BuckImpCoefKFZ, at slots 52 and 53, end the Buck group with DispIds
        /// 1610743853 and 1610743854.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        double BuckImpCoefKFY {
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        double BuckImpCoefKFZ {
            [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This opens twelve getters prefixed LTBuck, at slots 54 to 65 with DispIds 1610743855 to
        /// 1610743866. Eleven of them return double, and LTBuckLowUp returns int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        double LTBuckC {
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        double LTBuckD {
            [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        double LTBuckBeta {
            [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        double LTBuckB {
            [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        double LTBuckStrsSigD {
            [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        double LTBuckLambda0 {
            [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        double LTBuckCoefKD {
            [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// LTBuckCoefKD and LTBuckCoefKDorg are distinct, adjacent getters with DispIds 1610743861
        /// and 1610743862. The interface ties them together in no way, so reading one never reads
        /// the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        double LTBuckCoefKDorg {
            [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        double LTBuckCprim {
            [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        double LTBuckLengthLD {
            [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the third and last int property, at slot 64. Like IsBuckY and IsBuckZ, it
        /// returns a raw 32-bit integer, and the interface places no range on it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        int LTBuckLowUp {
            [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        double LTBuckLengthLDprim {
            [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// EffRatio, at slot 66, and AllowStressRE, at slot 67, close the interface. A new member
        /// may only go after them, and only if the COM object's vtable holds a matching getter in
        /// the same place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        double EffRatio {
            [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        double AllowStressRE {
            // This last getter has DispId 1610743868, which is base plus 60, matching the
            // sixty-one properties declared.
            [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
