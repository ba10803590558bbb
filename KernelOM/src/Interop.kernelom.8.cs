/*
 * Declares the managed view of a COM dual interface through which the program reads a fixed set of
 * numeric results from a COM object. Each member is a get-only double property whose getter is
 * forwarded to that object, either through its vtable slot when bound early or through
 * IDispatch::Invoke with the member's DispId when bound late. No state is kept on the managed
 * side, so each read goes to the object and reflects what it holds at the time of the call.
 * Callers obtain the interface by casting a runtime callable wrapper, which queries the object for
 * the Guid below.
 */
namespace KernelOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport tells the runtime that the interface is defined by COM, so the Guid must equal the
    /// IID the object accepts in QueryInterface; if the object rejects it, the cast fails with
    /// InvalidCastException. FDual together with FDispatchable marks the interface as callable both
    /// through its vtable and through IDispatch.
    /// </summary>
    [ComImport, Guid("5192F70D-8681-44C1-A1C3-16CF79E98CDE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRDimCodeResE32_2
    {
        /// <summary>
        /// DispIds run consecutively from 1610743808, which is hex 0x60020000, and each following
        /// member adds one; the same number is repeated on the getter so that the property and its
        /// accessor agree.
        /// </summary>
        [DispId(1610743808)]
        double MaEffRatio { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        /// <summary>
        /// Only a getter is declared for this and all other properties, so nothing can be written
        /// to the object through this interface.
        /// </summary>
        [DispId(1610743809)]
        double PartEffRatio1 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)] get; }
        [DispId(1610743810)]
        double PartEffRatio2 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)] get; }
        [DispId(1610743811)]
        double PartEffRatio3 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)] get; }
        [DispId(1610743812)]
        double PartEffRatio4 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)] get; }
        [DispId(1610743813)]
        double PartEffRatio5 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)] get; }
        /// <summary>
        /// Slots follow declaration order, not name order: these two members sit between
        /// PartEffRatio5 and PartEffRatio6, and that position gives them DispIds 1610743814 and
        /// 1610743815.
        /// </summary>
        [DispId(1610743814)]
        double CompPartElastSectModulWyel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)] get; }
        [DispId(1610743815)]
        double CompPartElastSectModulWzel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] get; }
        [DispId(1610743816)]
        double PartEffRatio6 { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)] get; }
        /// <summary>
        /// Related values are read one property per call, so reading a Y and Z pair costs two
        /// separate calls into the object, and the two may come from different states if the object
        /// changes between them.
        /// </summary>
        [DispId(1610743817)]
        double PartEffRatio6Y { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)] get; }
        [DispId(1610743818)]
        double PartEffRatio6Z { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)] get; }
        [DispId(1610743819)]
        double PartEffRatio7Y { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743819)] get; }
        [DispId(1610743820)]
        double PartEffRatio7Z { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743820)] get; }
        [DispId(1610743821)]
        double ShearMaxWebSlendBetaV { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743821)] get; }
        [DispId(1610743822)]
        double ProfCodeAct { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743822)] get; }
        /// <summary>
        /// Worked example: ProfGroup is the sixteenth member, so its DispId is 1610743808 + 15 =
        /// 1610743823, as declared here and on its getter.
        /// </summary>
        [DispId(1610743823)]
        double ProfGroup { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743823)] get; }
        [DispId(1610743824)]
        double ShearFlanSlendXs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743824)] get; }
        [DispId(1610743825)]
        double ShearWebSlendYs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743825)] get; }
        [DispId(1610743826)]
        double EffectSectModulWypleff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743826)] get; }
        [DispId(1610743827)]
        double EffectSectModulWzpleff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743827)] get; }
        [DispId(1610743828)]
        double ShearCoeffEtaV { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743828)] get; }
        [DispId(1610743829)]
        double TorsShearStressTauTorsY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743829)] get; }
        [DispId(1610743830)]
        double TorsShearStressTauTorsZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743830)] get; }
        [DispId(1610743831)]
        double ShearExactStressTauY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)] get; }
        [DispId(1610743832)]
        double ShearExactStressTauZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832)] get; }
        [DispId(1610743833)]
        double ShearExactWebAreaAw { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833)] get; }
        [DispId(1610743834)]
        double ShearExactFlanArea { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743834)] get; }
        [DispId(1610743835)]
        double ShearTorsStrenVtyrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743835)] get; }
        [DispId(1610743836)]
        double ShearTorsStrenVtzrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743836)] get; }
        /// <summary>
        /// Like every member here, this returns a double, so a caller that wants a yes-or-no answer
        /// must test the returned double itself; the interface defines no threshold or encoding for
        /// it.
        /// </summary>
        [DispId(1610743837)]
        double IsPlastShearAnal { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743837)] get; }
        [DispId(1610743838)]
        double ShearMaterialCapacityFs { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743838)] get; }
        [DispId(1610743839)]
        double MaxStrsSig { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743839)] get; }
        [DispId(1610743840)]
        double MaxEffStrsSigEff { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743840)] get; }
        [DispId(1610743841)]
        double EffComprStrsSigEffC { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743841)] get; }
        [DispId(1610743842)]
        double EffBendStrsSigEffMyUpp { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743842)] get; }
        [DispId(1610743843)]
        double EffBendStrsSigEffMzRght { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743843)] get; }
        [DispId(1610743844)]
        double EffBendStrsSigEffMyLow { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743844)] get; }
        [DispId(1610743845)]
        double EffBendStrsSigEffMzLeft { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743845)] get; }
        /// <summary>
        /// The seventeen members from here through SecCheckMises take DispIds 1610743846 to
        /// 1610743862, in declaration order.
        /// </summary>
        [DispId(1610743846)]
        double SecCheckVy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743846)] get; }
        [DispId(1610743847)]
        double SecCheckVz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743847)] get; }
        [DispId(1610743848)]
        double SecCheckVyTors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743848)] get; }
        [DispId(1610743849)]
        double SecCheckVzTors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743849)] get; }
        [DispId(1610743850)]
        double SecCheckExactVy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743850)] get; }
        [DispId(1610743851)]
        double SecCheckExactVz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743851)] get; }
        [DispId(1610743852)]
        double SecCheckNt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743852)] get; }
        [DispId(1610743853)]
        double SecCheckNc { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743853)] get; }
        [DispId(1610743854)]
        double SecCheckMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743854)] get; }
        [DispId(1610743855)]
        double SecCheckMyVz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743855)] get; }
        [DispId(1610743856)]
        double SecCheckMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743856)] get; }
        [DispId(1610743857)]
        double SecCheckMzVy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743857)] get; }
        [DispId(1610743858)]
        double SecCheckNMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743858)] get; }
        [DispId(1610743859)]
        double SecCheckNMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743859)] get; }
        [DispId(1610743860)]
        double SecCheckMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743860)] get; }
        [DispId(1610743861)]
        double SecCheckNMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743861)] get; }
        [DispId(1610743862)]
        double SecCheckMises { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743862)] get; }
        /// <summary>
        /// Buckling values continue the same sequence without a gap; BuckCheckNb is 1610743808 + 55
        /// = 1610743863.
        /// </summary>
        [DispId(1610743863)]
        double BuckCheckNb { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743863)] get; }
        [DispId(1610743864)]
        double BuckCheckMy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743864)] get; }
        [DispId(1610743865)]
        double BuckCheckNyMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743865)] get; }
        [DispId(1610743866)]
        double BuckCheckNzMyMz { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743866)] get; }
        [DispId(1610743867)]
        double BuckCurveY { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743867)] get; }
        [DispId(1610743868)]
        double BuckCurveZ { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743868)] get; }
        [DispId(1610743869)]
        double TorsBuckStrenNbtrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743869)] get; }
        [DispId(1610743870)]
        double TorsBuckStrenNbtfrd { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743870)] get; }
        [DispId(1610743871)]
        double CritTorsStrenNx { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743871)] get; }
        [DispId(1610743872)]
        double CritTorsFlexStrenNxy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743872)] get; }
        [DispId(1610743873)]
        double TorsSlendLambx { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743873)] get; }
        [DispId(1610743874)]
        double TorsFlexSlendLambxy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743874)] get; }
        [DispId(1610743875)]
        double TorsBuckParamFix { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743875)] get; }
        [DispId(1610743876)]
        double TorsFlexBuckParamFixy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743876)] get; }
        [DispId(1610743877)]
        double TorsBuckCoeffXx { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743877)] get; }
        [DispId(1610743878)]
        double TorsFlexBuckCoeffXxy { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743878)] get; }
        /// <summary>
        /// Each value crosses the COM boundary as an 8-byte IEEE double, so no conversion is
        /// applied on the way to the caller.
        /// </summary>
        [DispId(1610743879)]
        double TorsLengthLt { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743879)] get; }
        [DispId(1610743880)]
        double NonEffFlanPartBneffFl { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743880)] get; }
        /// <summary>
        /// This is the seventy-fourth and last member, at DispId 1610743808 + 73 = 1610743881;
        /// adding a member after it, at 1610743882, leaves every existing slot and DispId where it
        /// is.
        /// </summary>
        [DispId(1610743881)]
        double NonEffWebPartHneffWeb { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743881)] get; }
    }

}
