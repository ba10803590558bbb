/*
 * Lets managed code read a fixed set of computed double values from a COM object through a
 * COM-imported dual interface. Only read-only properties are declared, and the runtime supplies
 * every getter body through interop. A call through this interface binds by vtable slot, which
 * follows declaration order after the IUnknown and IDispatch methods; late-bound IDispatch callers
 * bind by DispId instead. The DispIds run consecutively from 1610743808 to 1610743862, one per
 * property, and each getter repeats its property's value. The interface keeps no state of its own
 * and imposes no call order.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interface IRDimCodeResE32_3
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9DB73A0A-443B-412E-BEB6-66BA26EEEC84")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface IRDimCodeResE32_3 {
        
        #region Properties
        
        /// <summary>
        /// The property-level DispId must match the one on the getter below. Early-bound calls
        /// reach LatBuckCoefKc through the first slot after the IDispatch methods, because it is
        /// declared first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]

        double LatBuckCoefKc {
            // InternalCall means there is no managed body. The runtime forwards the call to the
            // COM object, and a failing HRESULT comes back as an exception rather than as a
            // returned double.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckSlendLamLt0
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]

        double LatBuckSlendLamLt0 {
            // LatBuckSlendLamLt0 holds the second slot and DispId 1610743809. Inserting any member
            // above it would shift this slot away from the COM object's actual vtable layout.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckParamBetalt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]

        double LatBuckParamBetalt {
            // Only a getter is declared, so LatBuckParamBetalt cannot be assigned from managed
            // code. Adding a setter would insert an extra slot and move every later member.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckParamFlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]

        double LatBuckParamFlt {
            // Calls through this interface return LatBuckParamFlt as a double directly from its
            // slot. Late-bound IDispatch callers receive the same value wrapped in a VARIANT.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckCoeffXltmod
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]

        double LatBuckCoeffXltmod {
            // The managed name, spelled Coeff here and Coef in LatBuckCoefKc, plays no part in
            // binding through this interface. Renaming it would break managed callers only, not
            // the COM link.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckParamKfl
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]

        double LatBuckParamKfl {
            // DispId 1610743813 appears only on LatBuckParamKfl and its getter. Every DispId in
            // this interface is used by exactly one property.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckCurvelt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]

        double LatBuckCurvelt {
            // No range, sign or NaN check is applied to LatBuckCurvelt on this side. Any
            // validation has to happen in the caller after the value is returned.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckParamAlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]

        double LatBuckParamAlt {
            // LatBuckParamAlt is separate from OveralStabParamAlt further down, which has DispId
            // 1610743826. Despite the shared suffix, reading one tells nothing about the other.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckFlanRadiusIflt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]

        double LatBuckFlanRadiusIflt {
            // Each read of LatBuckFlanRadiusIflt is a new call across the interop boundary, with
            // no managed caching. A caller that needs it repeatedly can keep it in a local.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
            get;
        }
        
        /// <summary>
        /// Property LatBuckMethod
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]

        double LatBuckMethod {
            // LatBuckMethod is declared as double like every other member, so a caller that needs
            // it as a whole number has to convert it explicitly.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
        }
        
        /// <summary>
        /// Property BuckCritEulerForcNcry
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]

        double BuckCritEulerForcNcry {
            // BuckCritEulerForcNcry starts a run of three getters ending in y, z and t, at DispIds
            // 1610743818 through 1610743820. Each is read independently.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
            get;
        }
        
        /// <summary>
        /// Property BuckCritEulerForcNcrz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]

        double BuckCritEulerForcNcrz {
            // BuckCritEulerForcNcrz keeps the middle slot of the Ncry, Ncrz, Ncrt run. Swapping it
            // with a neighbour would make each call return the other property's value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
        }
        
        /// <summary>
        /// Property BuckCritEulerForcNcrt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]

        double BuckCritEulerForcNcrt {
            // BuckCritEulerForcNcrt closes that run. The next DispId, 1610743821, opens the
            // OveralStabParam members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamMiy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]

        double OveralStabParamMiy {
            // OveralStabParamMiy and OveralStabParamMiz take consecutive slots and DispIds, y
            // before z. The same y-then-z order holds for the Wy and Wz pair that follows.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamMiz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]

        double OveralStabParamMiz {
            // OveralStabParamMiz is read on its own call. Nothing in this interface ties its value
            // to OveralStabParamMiy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamWy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]

        double OveralStabParamWy {
            // OveralStabParamWy at 1610743823 starts the second y and z pair of this group.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamWz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]

        double OveralStabParamWz {
            // OveralStabParamWz at 1610743824 completes the pair. Its slot directly follows
            // OveralStabParamWy.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamLab0
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]

        double OveralStabParamLab0 {
            // OveralStabParamLab0 is a single value between the W pair and OveralStabParamAlt. It
            // has DispId 1610743825.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamAlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]

        double OveralStabParamAlt {
            // OveralStabParamAlt at 1610743826 ends this run of OveralStabParam members before the
            // MomDistrCoef block begins.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
            get;
        }
        
        /// <summary>
        /// Property MomDistrCoefCmy0
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]

        double MomDistrCoefCmy0 {
            // MomDistrCoefCmy0 and MomDistrCoefCmz0, DispIds 1610743827 and 1610743828, are
            // declared before the Cmy and Cmz pair without the trailing zero. Both pairs must keep
            // that order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            get;
        }
        
        /// <summary>
        /// Property MomDistrCoefCmz0
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743828)]

        double MomDistrCoefCmz0 {
            // MomDistrCoefCmz0 is distinct from MomDistrCoefCmz two slots later. The trailing zero
            // is the only difference in name, but they bind to different slots.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743828)]
            get;
        }
        
        /// <summary>
        /// Property MomDistrCoefCmy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]

        double MomDistrCoefCmy {
            // MomDistrCoefCmy at 1610743829 starts the second y and z pair of the MomDistrCoef
            // block.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            get;
        }
        
        /// <summary>
        /// Property MomDistrCoefCmz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743830)]

        double MomDistrCoefCmz {
            // MomDistrCoefCmz at 1610743830 follows its y partner directly, keeping the y-then-z
            // order used throughout.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743830)]
            get;
        }
        
        /// <summary>
        /// Property MomDistrCoefCmlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743831)]

        double MomDistrCoefCmlt {
            // MomDistrCoefCmlt at 1610743831 is the last MomDistrCoef member. It stands alone
            // rather than in a y and z pair.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743831)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabCyy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743832)]

        double OveralStabCyy {
            // OveralStabCyy opens a block of four at 1610743832 through 1610743835, in the order
            // yy, yz, zy, zz. The OveralStabK block and both OneChord sets repeat that order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743832)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabCyz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743833)]

        double OveralStabCyz {
            // OveralStabCyz is the yz entry. Its slot comes before OveralStabCzy, so the two mixed
            // entries are not interchangeable.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743833)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabCzy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743834)]

        double OveralStabCzy {
            // OveralStabCzy at 1610743834 is the zy entry, declared after yz as the ordering
            // requires.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743834)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabCzz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743835)]

        double OveralStabCzz {
            // OveralStabCzz at 1610743835 closes the C block. The Blt through Elt parameters
            // follow.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743835)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamBlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743836)]

        double OveralStabParamBlt {
            // OveralStabParamBlt at 1610743836 starts four single values, Blt, Clt, Dlt and Elt,
            // in letter order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743836)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamClt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743837)]

        double OveralStabParamClt {
            // OveralStabParamClt holds DispId 1610743837, the second of the four letter-ordered
            // values.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743837)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamDlt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743838)]

        double OveralStabParamDlt {
            // OveralStabParamDlt holds DispId 1610743838, the third of the four.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743838)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabParamElt
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743839)]

        double OveralStabParamElt {
            // OveralStabParamElt at 1610743839 ends the letter run. Its slot sits just before the
            // OveralStabK block.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743839)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabKyy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743840)]

        double OveralStabKyy {
            // OveralStabKyy begins the K block at 1610743840. Its four entries follow the same yy,
            // yz, zy, zz order as the C block.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743840)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabKyz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743841)]

        double OveralStabKyz {
            // OveralStabKyz at 1610743841 is the yz entry of the K block.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743841)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabKzy
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743842)]

        double OveralStabKzy {
            // OveralStabKzy at 1610743842 is the zy entry. It must stay after Kyz so each slot
            // keeps returning its own value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743842)]
            get;
        }
        
        /// <summary>
        /// Property OveralStabKzz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743843)]

        double OveralStabKzz {
            // OveralStabKzz at 1610743843 closes the K block. The OneChord sets begin at the next
            // DispId.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743843)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKyy1
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743844)]

        double OneChordOveralStabKyy1 {
            // OneChordOveralStabKyy1 starts a set of four names ending in 1, at 1610743844 through
            // 1610743847. A matching set ending in 2 runs through 1610743851.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743844)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKyz1
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743845)]

        double OneChordOveralStabKyz1 {
            // OneChordOveralStabKyz1 keeps the yz position of the first OneChord set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743845)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKzy1
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743846)]

        double OneChordOveralStabKzy1 {
            // OneChordOveralStabKzy1 holds DispId 1610743846, the zy position of the first set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743846)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKzz1
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743847)]

        double OneChordOveralStabKzz1 {
            // OneChordOveralStabKzz1 ends the set ending in 1. The set ending in 2 follows in the
            // same internal order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743847)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKyy2
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743848)]

        double OneChordOveralStabKyy2 {
            // OneChordOveralStabKyy2 at 1610743848 begins the set ending in 2. Each entry sits
            // exactly four DispIds after its counterpart ending in 1.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743848)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKyz2
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743849)]

        double OneChordOveralStabKyz2 {
            // OneChordOveralStabKyz2 at 1610743849 matches OneChordOveralStabKyz1 at 1610743845,
            // four DispIds earlier.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743849)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKzy2
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743850)]

        double OneChordOveralStabKzy2 {
            // OneChordOveralStabKzy2 at 1610743850 keeps the zy position of the second set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743850)]
            get;
        }
        
        /// <summary>
        /// Property OneChordOveralStabKzz2
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743851)]

        double OneChordOveralStabKzz2 {
            // OneChordOveralStabKzz2 at 1610743851 closes both OneChord sets.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743851)]
            get;
        }
        
        /// <summary>
        /// Property ShearCentrPositionYs
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743852)]

        double ShearCentrPositionYs {
            // ShearCentrPositionYs is a single value at 1610743852, placed between the OneChord
            // sets and the CrgtdProf members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743852)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfProjWaveLenW
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743853)]

        double CrgtdProfProjWaveLenW {
            // CrgtdProfProjWaveLenW starts the CrgtdProf run, which takes every remaining DispId
            // from 1610743853 to 1610743862.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743853)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfRealWaveLenS
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743854)]

        double CrgtdProfRealWaveLenS {
            // CrgtdProfRealWaveLenS at 1610743854 comes directly after CrgtdProfProjWaveLenW in
            // slot order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743854)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfFlexPrpStiffDx
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743855)]

        double CrgtdProfFlexPrpStiffDx {
            // CrgtdProfFlexPrpStiffDx and CrgtdProfFlexPrlStiffDz differ by one letter in the
            // middle of the name. They bind to separate slots, 1610743855 and 1610743856.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743855)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfFlexPrlStiffDz
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743856)]

        double CrgtdProfFlexPrlStiffDz {
            // CrgtdProfFlexPrlStiffDz at 1610743856 precedes the paired stress members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743856)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfStrsTaupig
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743857)]

        double CrgtdProfStrsTaupig {
            // CrgtdProfStrsTaupig and CrgtdProfStrsTaupil form a pair ending in g then l. The
            // Lampi and Xpi members that follow keep the same g-before-l order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743857)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfStrsTaupil
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743858)]

        double CrgtdProfStrsTaupil {
            // CrgtdProfStrsTaupil at 1610743858 is the l partner of CrgtdProfStrsTaupig.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743858)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfSlenLampig
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743859)]

        double CrgtdProfSlenLampig {
            // CrgtdProfSlenLampig at 1610743859 starts the second g and l pair.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743859)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfSlenLampil
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743860)]

        double CrgtdProfSlenLampil {
            // CrgtdProfSlenLampil at 1610743860 completes the Lampi pair.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743860)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfCoefXpig
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743861)]

        double CrgtdProfCoefXpig {
            // CrgtdProfCoefXpig at 1610743861 starts the final g and l pair.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743861)]
            get;
        }
        
        /// <summary>
        /// Property CrgtdProfCoefXpil
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743862)]

        double CrgtdProfCoefXpil {
            // CrgtdProfCoefXpil is the last slot and the highest DispId. Members appended after it
            // leave every earlier slot and DispId unchanged, but they bind only if the COM object
            // exposes matching entries in that position.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743862)]
            get;
        }
        #endregion
    }
}
