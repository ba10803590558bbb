/*
 * Declares a read-only COM interface through which managed code reads numeric values from a native
 * object: mostly doubles, plus a few 32-bit integers, each exposed as a getter with no setter. No
 * managed class implements it. A COM object's runtime-callable wrapper is cast to this type, which
 * makes the runtime call QueryInterface with the GUID below. Each getter then reaches the native
 * object through its vtable slot, or, for late-bound callers, through IDispatch with its DispId.
 * Declaration order, types and DispIds together form a binary contract with the native side, so
 * none of them can be changed freely.
 */
namespace KernelOM
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The interface is marked as both vtable-callable and dispatchable. No InterfaceTypeAttribute
    /// is given, so the runtime also treats it as dual. The three IUnknown methods and four
    /// IDispatch methods fill slots 0 to 6, so the first property declared here takes slot 7. Each
    /// later property takes the next slot, in declaration order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("62F26B83-E365-466E-928F-99D396C1ED87")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IRDimCodeResANS_2
    {
        
        /// <summary>
        /// The same DispId appears on the property and on its getter. IDispatch::Invoke finds the
        /// member by this number, so both copies must always stay equal. Ids start at 1610743808
        /// here and rise by exactly one per property, in the same order as the vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double SecPlastModulusWplY
        {
            // InternalCall means there is no managed body. The runtime forwards the call to the
            // native getter and turns the native out-parameter into the double return value.
            // PreserveSig is not set, so a failing HRESULT from the native side surfaces as an
            // exception instead of a return value.
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the Z counterpart of the property above, at the next DispId, 1610743809, and
        /// vtable slot 8. Most properties in this interface come in such Y and Z pairs that sit
        /// side by side. Swapping the two declarations would swap which native getter each name
        /// calls, with no error raised.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        double SecPlastModulusWplZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The elastic pair starts at id 1610743810, two above the first property, so its getter
        /// occupies slot 7 + 2 = 9.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double SecElastModulusWelY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        double SecElastModulusWelZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Four related doubles follow at ids 1610743812 to 1610743815, with the suffixes YC and
        /// ZC. Each is its own getter; none is derived from another on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        double SecCompElastModulusWelYC
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Names are used as declared, and only the DispId and position tie this getter to a native
        /// member. Renaming the property is harmless for binding, but moving it is not.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        double SecTensElastModulusWelYC
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        double SecCompElastModulusWelZC
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        double SecTensElastModulusWelZC
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is a worked case of the numbering. The DispId 1610743816 is the first id plus 8, so
        /// this is the ninth property and its getter sits in vtable slot 7 + 8 = 15. Inserting a
        /// member above it would shift both its slot and the id its position implies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        double UtilFactor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the next property at id 1610743817, slot 16. A late-bound caller asking for the
        /// name is resolved to this id through IDispatch, while early-bound calls go straight to
        /// slot 16.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double UtilFactorShearZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Two doubles follow at ids 1610743818 and 1610743819, again as a Y and Z pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        double StressTorsShearY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double StressTorsShearZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the first property typed as a 32-bit integer. The marshaller reads exactly four
        /// bytes from the native out-parameter. No enum is attached, so the interface places no
        /// limit on which integer values can come back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        int UpOrLowFlanInCompress
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Three doubles follow, ending in Fbg, Fsg and Fwg, at ids 1610743821 to 1610743823. They
        /// are independent getters with no grouping object around them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        double StressVarProfFbg
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        double StressVarProfFsg
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        double StressVarProfFwg
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is a single double at id 1610743824, slot 23. It has no Y or Z partner.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        double TorsInertiaMom
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This double sits at id 1610743825. The three getters after it, at 1610743826 to
        /// 1610743828, are read the same way, one native call each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        double StressComprFa
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        double StressShearFvY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        double StressShearFvZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Reading many of these values means one cross-boundary call per property. Nothing here
        /// batches them or caches a result, so repeated reads call the native object again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
        double StressTorsFvT
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Four doubles follow, at ids 1610743829 to 1610743832. They are ordered as compressive Y,
        /// compressive Z, then tensile Y and tensile Z.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        double StressFlexComprFlanFbcY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
        double StressFlexComprFlanFbcZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
        double StressFlexTensFlanFbcY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
        double StressFlexTensFlanFbcZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This Y and Z pair sits at ids 1610743833 and 1610743834, just before the run of integer
        /// properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
        double StressFlexFbY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
        double StressFlexFbZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Seven integer properties follow, at ids 1610743835 to 1610743841, ending with SecClass.
        /// The declared type must match the native signature: declaring double where the native
        /// getter writes a 32-bit integer would make the marshaller read eight bytes and return a
        /// wrong value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
        int SecCompFlangeClass
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
        int SecCompWebClass
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
        int SecFlexFlangeClassY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
        int SecFlexWebClassY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
        int SecFlexFlangeClassZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
        int SecFlexWebClassZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SecClass closes the integer run at id 1610743841. Like the others, its values are
        /// whatever integers the native side returns, with no range check on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
        int SecClass
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Doubles resume here at id 1610743842. This value is followed by six limit values whose
        /// names end in XrN, XpmY and similar suffixes, kept exactly as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
        double SecFlangeSlend
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Six limit properties occupy ids 1610743843 to 1610743848, alternating NonCompact and
        /// Compact for N, Y and Z. Each is read independently, and the interface does not enforce
        /// any ordering between the values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
        double SecLimFlanSlendNonCompactXrN
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
        double SecLimFlanSlendCompactXrN
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
        double SecLimFlanSlendNonCompactXrmY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
        double SecLimFlanSlendCompactXpmY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
        double SecLimFlanSlendNonCompactXrmZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
        double SecLimFlanSlendCompactXpmZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The web group mirrors the flange group directly above it. It has one double at id
        /// 1610743849, followed by six limit values at 1610743850 to 1610743855, in the same
        /// NonCompact/Compact alternation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
        double SecWebSlend
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The suffix pattern rN, rmY, pmY, rmZ, pmZ matches the flange group's. Only the DispId
        /// and position connect each getter to its native counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
        double SecLimWebSlendNonCompactYrN
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
        double SecLimWebSlendCompactYrN
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
        double SecLimWebSlendNonCompactYrmY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
        double SecLimWebSlendCompactYpmY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
        double SecLimWebSlendNonCompactYrmZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
        double SecLimWebSlendCompactYpmZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This property is declared as int, not bool, so callers receive the raw integer. Nothing
        /// here restricts it to 0 and 1, so a test against zero is the only comparison the
        /// declaration itself supports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
        int IsLrfdMethod
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Five doubles with the SafetyFactor prefix follow, at ids 1610743857 to 1610743861, and
        /// each is read by its own getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
        double SafetyFactorTensFiOmT
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
        double SafetyFactorTensFiOmTu
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This property sits at id 1610743859, in the middle of the safety-factor run, with vtable
        /// slot 7 + 51 = 58.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
        double SafetyFactorCompFiOmC
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
        double SafetyFactorFlexFiOmB
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
        double SafetyFactorShearFiOmV
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is a single double at id 1610743862. It is followed by three groups of three, at
        /// 1610743863 to 1610743865 and from 1610743866 onward.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
        double EffAreaAe
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Three doubles follow, ordered Y, Z, then X. The X member comes last in each of these
        /// triples, so the slot order does not follow alphabetical axis order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
        double ElastCritBuckStressFeY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743863)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
        double ElastCritBuckStressFeZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743864)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
        double ElastCritBuckStressFeX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743865)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This triple at ids 1610743866 to 1610743868 uses the same Y, Z, X order as the triple
        /// above it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
        double FlexBuckStressFcrY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743866)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
        double FlexBuckStressFcrZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743867)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
        double FlexBuckStressFcrX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743868)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A Y and Z pair follows at ids 1610743869 and 1610743870, with no X member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
        double FlexBuckStressFcrvY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743869)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
        double FlexBuckStressFcrvZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743870)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The last triple, ending in PnY, PnZ and PnX, occupies ids 1610743871 to 1610743873,
        /// again in Y, Z, X order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
        double StrengthAxCompPnY
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743871)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
        double StrengthAxCompPnZ
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743872)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is the final member, at id 1610743873. That is 65 above the first id, which gives
        /// 66 properties in total, and its getter sits in vtable slot 7 + 65 = 72. Every earlier
        /// member keeps its slot and id only if nothing is inserted or removed above this point.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
        double StrengthAxCompPnX
        {
            [System.Runtime.InteropServices.DispIdAttribute(1610743873)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
}
