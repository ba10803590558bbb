/*
 * Declares a read-only COM interop view of a native object that exposes 102 values, each fetched
 * through its own property getter. Managed code holds a runtime callable wrapper for that object
 * and casts it to this interface, and each property read becomes a call through the COM vtable
 * that returns either a 32-bit signed integer or a double. Nothing is stored on the managed side,
 * so every read goes back to the native object, and the properties can be read in any order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    /// <summary>
    /// ComImport marks the interface as defined by COM, so the runtime supplies no managed
    /// implementation. Casting a COM object to it makes the runtime query for the IID given in the
    /// Guid attribute, and if the object does not answer to that IID the cast throws
    /// InvalidCastException. With no InterfaceType attribute the interface is treated as dual, so
    /// its vtable begins with the three IUnknown and four IDispatch slots, followed by one slot per
    /// getter in declaration order.
    /// </summary>
    [ComImport]
    [Guid("7A0C134B-A167-41EA-A2E1-2F7D2F0B2241")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimCodeResEC3
    {
        /// <summary>
        /// DispIds run one per property, consecutively from 1610743808 to 1610743909, and each
        /// getter repeats its property's DispId so that late-bound IDispatch calls and early-bound
        /// vtable calls reach the same member. Declaration order fixes the vtable slots, so
        /// inserting, removing or reordering a property shifts every later slot and sends typed
        /// calls to the wrong native getter. For example, this first property sits at slot 7
        /// counting from zero, right after the seven inherited slots.
        /// </summary>
        [DispId(1610743808)]
        int IsBuckY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }

        /// <summary>
        /// The getters carry MethodImplOptions.InternalCall and have no managed body; the runtime's
        /// COM interop stub makes the native call. Because PreserveSig is not applied, a failing
        /// HRESULT from the native getter is raised as a managed exception instead of being
        /// returned, and the property value is taken from the call's out parameter.
        /// </summary>
        [DispId(1610743809)]
        int IsBuckZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] get; }

        /// <summary>
        /// These doubles are passed through as 64-bit IEEE values with no conversion, range check
        /// or scaling in this declaration, so units and sign conventions are exactly those of the
        /// native object.
        /// </summary>
        [DispId(1610743810)]
        double StrsShearY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; }

        [DispId(1610743811)]
        double StrsShearZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; }

        [DispId(1610743812)]
        double StrsComp { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }

        [DispId(1610743813)]
        double StrsTens { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }

        [DispId(1610743814)]
        double StrsUprEdgeMY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; }

        [DispId(1610743815)]
        double StrsRgtEdgeMZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] get; }

        [DispId(1610743816)]
        double StrsLowEdgeMY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; }

        [DispId(1610743817)]
        double StrsLftEdgeMZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] get; }

        /// <summary>
        /// ClassOfSect and the four ClassOfSectElem properties are declared as 32-bit signed ints
        /// rather than doubles, and the returned bits are read by that declared type. Changing the
        /// type here without a matching change on the native side would misread the value even
        /// though the call still reaches the right slot.
        /// </summary>
        [DispId(1610743818)]
        int ClassOfSect { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] get; }

        [DispId(1610743819)]
        int ClassOfSectElem1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] get; }

        [DispId(1610743820)]
        int ClassOfSectElem2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] get; }

        [DispId(1610743821)]
        int ClassOfSectElem3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)] get; }

        [DispId(1610743822)]
        int ClassOfSectElem4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)] get; }

        [DispId(1610743823)]
        double WebSlend { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)] get; }

        [DispId(1610743824)]
        double WebSlend1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)] get; }

        [DispId(1610743825)]
        double UppFlanSlend { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)] get; }

        [DispId(1610743826)]
        double LowFlanSlend1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] get; }

        [DispId(1610743827)]
        double LowFlanSlend2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)] get; }

        [DispId(1610743828)]
        double BuckSLendLamy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] get; }

        [DispId(1610743829)]
        double BuclSlendLamz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)] get; }

        [DispId(1610743830)]
        double BuckRelSlendLaby { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] get; }

        [DispId(1610743831)]
        double BuckRelSlendLabz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)] get; }

        [DispId(1610743832)]
        double LatBuckSlendLamlt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] get; }

        [DispId(1610743833)]
        double MaxBuckSlend { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)] get; }

        [DispId(1610743834)]
        double BuckParamKy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)] get; }

        [DispId(1610743835)]
        double BuckParamKz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)] get; }

        [DispId(1610743836)]
        double LatBuckParamKlt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)] get; }

        /// <summary>
        /// As a worked slot example, this DispId is 1610743837, which is 29 above the first one, so
        /// this is the 30th declared member and sits at vtable slot 7 + 29 = 36 counting from zero.
        /// </summary>
        [DispId(1610743837)]
        double PlastAxForcStrenNplrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)] get; }

        [DispId(1610743838)]
        double TensStrenNurd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)] get; }

        [DispId(1610743839)]
        double PlastTensStrenNtrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)] get; }

        [DispId(1610743840)]
        double PlastCompStrenNcrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)] get; }

        [DispId(1610743841)]
        double BuckStrenNbyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)] get; }

        [DispId(1610743842)]
        double BuckStrenNbzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)] get; }

        [DispId(1610743843)]
        double OverallBuckStrenNbrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)] get; }

        [DispId(1610743844)]
        double LatBuckLengthLd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)] get; }

        /// <summary>
        /// LatBuckParamLd is declared int among double neighbours, so it comes back as a 32-bit
        /// signed value. Its slot position still counts toward the layout of every member after it,
        /// whatever its type.
        /// </summary>
        [DispId(1610743845)]
        int LatBuckParamLd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)] get; }

        [DispId(1610743846)]
        double InteractParamAlfa { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)] get; }

        [DispId(1610743847)]
        double InteractParamBeta { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)] get; }

        [DispId(1610743848)]
        double LatBuckParamC1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)] get; }

        [DispId(1610743849)]
        double LatBuckParamC2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)] get; }

        [DispId(1610743850)]
        double WarpingConstantIw { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)] get; }

        [DispId(1610743851)]
        double TorsMomInertIt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)] get; }

        [DispId(1610743852)]
        double InteractParamMiy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)] get; }

        [DispId(1610743853)]
        double InteractParamMiz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)] get; }

        [DispId(1610743854)]
        double InteractParamMilt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)] get; }

        [DispId(1610743855)]
        double PlastMomStrenMplyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)] get; }

        [DispId(1610743856)]
        double PlastMomStrenMplzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)] get; }

        [DispId(1610743857)]
        double ElastMomStrenMelyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)] get; }

        [DispId(1610743858)]
        double ElastMomStrenMelzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)] get; }

        [DispId(1610743859)]
        double ReducMomStrenMcyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)] get; }

        [DispId(1610743860)]
        double ReducMomStrenMczrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)] get; }

        [DispId(1610743861)]
        double ReducMomStrenMnyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)] get; }

        [DispId(1610743862)]
        double ReducMomStrenMnzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)] get; }

        [DispId(1610743863)]
        double ReducMomStrenMvyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)] get; }

        [DispId(1610743864)]
        double ReducMomStrenMvzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)] get; }

        [DispId(1610743865)]
        double LatBuckMomStrenmbrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)] get; }

        [DispId(1610743866)]
        double EffectiveMomenMeff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)] get; }

        [DispId(1610743867)]
        double CritMomenMcr { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)] get; }

        [DispId(1610743868)]
        double ShearStrenTplyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)] get; }

        [DispId(1610743869)]
        double ShearStrenTplzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)] get; }

        [DispId(1610743870)]
        double BuckCoeffXy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743870)] get; }

        [DispId(1610743871)]
        double BuckCoeffXz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743871)] get; }

        [DispId(1610743872)]
        double BuckCoeffMinXi { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)] get; }

        [DispId(1610743873)]
        double LatBuckParamFilt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743873)] get; }

        [DispId(1610743874)]
        double LatBuckCoeffXlt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743874)] get; }

        /// <summary>
        /// LaodLevel is used under the name it has here. Renaming it in this declaration only
        /// changes the name that managed code compiles against, because typed calls reach the
        /// native member through its slot and DispId 1610743875.
        /// </summary>
        [DispId(1610743875)]
        double LaodLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743875)] get; }

        [DispId(1610743876)]
        double MaterCoeffGamma0 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743876)] get; }

        [DispId(1610743877)]
        double MaterCoeffGamma1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743877)] get; }

        [DispId(1610743878)]
        double MaterCoeffGamma2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743878)] get; }

        [DispId(1610743879)]
        double CompParamBetaA { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743879)] get; }

        [DispId(1610743880)]
        double LatBuckParamBetaW { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)] get; }

        [DispId(1610743881)]
        double BendParamBetMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743881)] get; }

        [DispId(1610743882)]
        double BendParamBetaMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743882)] get; }

        [DispId(1610743883)]
        double BendParamBetaMlty { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743883)] get; }

        [DispId(1610743884)]
        double BendParamBetaMltz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743884)] get; }

        [DispId(1610743885)]
        double MomStrengthMpzEuro { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743885)] get; }

        [DispId(1610743886)]
        double MaterialCapacityFy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743886)] get; }

        [DispId(1610743887)]
        double ElastSectModulWyel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743887)] get; }

        [DispId(1610743888)]
        double PlastSectModulWypl { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743888)] get; }

        [DispId(1610743889)]
        double ElastSectModulWzel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743889)] get; }

        [DispId(1610743890)]
        double PlastSectModulWzpl { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743890)] get; }

        [DispId(1610743891)]
        double EffSectModulWyeff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743891)] get; }

        [DispId(1610743892)]
        double EffSectModulWzeff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743892)] get; }

        [DispId(1610743893)]
        double EffSectAreaSeff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743893)] get; }

        [DispId(1610743894)]
        double FlangeAreaAf { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743894)] get; }

        [DispId(1610743895)]
        double FlangeAreaAw { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743895)] get; }

        [DispId(1610743896)]
        double AxForceExcentrEny { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743896)] get; }

        [DispId(1610743897)]
        double AxForcExcentrEnz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743897)] get; }

        /// <summary>
        /// Each read is a separate call across the COM boundary, and nothing here caches results.
        /// Code that needs a value several times, for example inside a loop, can read it once into
        /// a local to avoid repeating the native call.
        /// </summary>
        [DispId(1610743898)]
        double BuckCurveNumbY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743898)] get; }

        [DispId(1610743899)]
        double BuckCurveNumbZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743899)] get; }

        [DispId(1610743900)]
        double BuckCurveCoeffAlfy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743900)] get; }

        [DispId(1610743901)]
        double BuckCurveCoeffAlfz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743901)] get; }

        [DispId(1610743902)]
        double BuckParamFiy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743902)] get; }

        [DispId(1610743903)]
        double BuckParamFiz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743903)] get; }

        /// <summary>
        /// MaEffRatio and the five PartEffRatio properties end the interface at DispId offsets 96
        /// through 101 from the first. Any new member belongs after PartEffRatio5 so that every
        /// earlier slot keeps its position.
        /// </summary>
        [DispId(1610743904)]
        double MaEffRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743904)] get; }

        [DispId(1610743905)]
        double PartEffRatio1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743905)] get; }

        [DispId(1610743906)]
        double PartEffRatio2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743906)] get; }

        [DispId(1610743907)]
        double PartEffRatio3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743907)] get; }

        [DispId(1610743908)]
        double PartEffRatio4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743908)] get; }

        /// <summary>
        /// PartEffRatio5 is the last declared member, at DispId 1610743909 and vtable slot 7 + 101
        /// = 108 counting from zero.
        /// </summary>
        [DispId(1610743909)]
        double PartEffRatio5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743909)] get; }
    }

}
