/*
 * Declares a read-only COM interface through which managed code reads result values, as ints and
 * doubles, from an object created outside .NET. Each property has only a getter with no managed
 * body. The runtime routes each read either through the interface's vtable or, for late-bound
 * callers, through IDispatch using the listed DispId. Nothing is computed or cached on the managed
 * side, so every read is a separate cross-boundary call, and the values depend only on the state
 * of the COM object behind it.
 */
namespace KernelOM
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport tells the runtime that this interface is defined by COM. Casting a COM object to
    /// it makes the runtime call QueryInterface with the GUID below, so the GUID must match the one
    /// the object exposes or the cast fails with InvalidCastException.
    /// </summary>
    [ComImport()]
    [GuidAttribute("CEDC9368-C8FC-437C-AEBF-2A5AEBE7EB94")]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRDimCodeResANS_3
    {
        
        /// <summary>
        /// DispIds rise by one per property, from 1610743808 here to 1610743853 on StiffGap, which
        /// gives 46 properties. The same id is repeated on each getter, and the two must stay equal
        /// for late-bound reads to reach this member.
        /// </summary>
        [DispId(1610743808)]
        int IsAnyInstability
        {
            // InternalCall with MethodCodeType.Runtime means the getter has no IL body, and the
            // runtime supplies the marshalling stub. PreserveSig is not set, so the COM method's
            // HRESULT is hidden: the property value comes from its return parameter, and a failing
            // HRESULT is raised as an exception instead of being returned.
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743808)]
            get;
        }
        
        /// <summary>
        /// Like IsAnyInstability, this is exposed as a 32-bit int rather than bool. The interface
        /// places no range on it, so how callers test the value is up to them.
        /// </summary>
        [DispId(1610743809)]
        int IsTensFieldActPerm
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743809)]
            get;
        }
        
        /// <summary>
        /// IsBuckY and IsBuckZ are separate getters, so reading both takes two calls to the COM
        /// object.
        /// </summary>
        [DispId(1610743810)]
        int IsBuckY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743810)]
            get;
        }
        
        [DispId(1610743811)]
        int IsBuckZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743811)]
            get;
        }
        
        /// <summary>
        /// This is the first double-typed property. Doubles are blittable, so each value is copied
        /// back as an 8-byte value with no conversion.
        /// </summary>
        [DispId(1610743812)]
        double CompFlanInerIzc
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743812)]
            get;
        }
        
        [DispId(1610743813)]
        double StrengthTorsTn
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743813)]
            get;
        }
        
        /// <summary>
        /// The UtilFactor getters each fetch one value per call. Reading the whole group is several
        /// independent calls rather than one snapshot, so the results agree only if the COM object
        /// does not change between reads.
        /// </summary>
        [DispId(1610743814)]
        double UtilFactorH11A
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743814)]
            get;
        }
        
        [DispId(1610743815)]
        double UtilFactorH11B
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743815)]
            get;
        }
        
        [DispId(1610743816)]
        double UtilFactorH12A
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743816)]
            get;
        }
        
        [DispId(1610743817)]
        double UtilFactorH12B
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743817)]
            get;
        }
        
        [DispId(1610743818)]
        double UtilFactorH21
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743818)]
            get;
        }
        
        [DispId(1610743819)]
        double UtilFactorH36
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743819)]
            get;
        }
        
        [DispId(1610743820)]
        double UtilFactorShear
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743820)]
            get;
        }
        
        /// <summary>
        /// The Qa and Qs getters are distinct slots with distinct DispIds even though their names
        /// differ by one letter, so swapping their order would swap the values callers receive.
        /// </summary>
        [DispId(1610743821)]
        double RedFactForSlendCompElemQa
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743821)]
            get;
        }
        
        [DispId(1610743822)]
        double RedFactForSlendCompElemQs
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743822)]
            get;
        }
        
        [DispId(1610743823)]
        double WarpingConstCw
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743823)]
            get;
        }
        
        /// <summary>
        /// The return type here must match the COM signature exactly. Declaring a different type
        /// would make the stub read the return buffer at the wrong size.
        /// </summary>
        [DispId(1610743824)]
        double MonoSymParamRM
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743824)]
            get;
        }
        
        [DispId(1610743825)]
        double WebPlasFactCompRpc
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743825)]
            get;
        }
        
        [DispId(1610743826)]
        double WebPlasFactTensRpc
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743826)]
            get;
        }
        
        [DispId(1610743827)]
        double BendStrenRedFactRpg
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743827)]
            get;
        }
        
        /// <summary>
        /// The StrengthFlex getters come in Y and Z pairs, each with its own consecutive DispId.
        /// The Y member always precedes its Z counterpart in slot order.
        /// </summary>
        [DispId(1610743828)]
        double StrengthFlexYealdMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743828)]
            get;
        }
        
        [DispId(1610743829)]
        double StrengthFlexYealdMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743829)]
            get;
        }
        
        [DispId(1610743830)]
        double StrengthFlexLtbMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743830)]
            get;
        }
        
        /// <summary>
        /// Managed property names take no part in vtable binding, which relies only on position.
        /// Renaming this property therefore leaves early-bound reads unchanged, while late binding
        /// relies on the DispId.
        /// </summary>
        [DispId(1610743831)]
        double StrengthFlexLtbdMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743831)]
            get;
        }
        
        [DispId(1610743832)]
        double StrengthFlexFlbMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743832)]
            get;
        }
        
        [DispId(1610743833)]
        double StrengthFlexFlbMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743833)]
            get;
        }
        
        [DispId(1610743834)]
        double StrengthFlexWlbMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743834)]
            get;
        }
        
        [DispId(1610743835)]
        double StrengthFlexWlbMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743835)]
            get;
        }
        
        [DispId(1610743836)]
        double StrengthFlexLlbMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743836)]
            get;
        }
        
        [DispId(1610743837)]
        double StrengthFlexLlbMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743837)]
            get;
        }
        
        /// <summary>
        /// This pair, like the StrengthFlex pairs before it, is read by two separate calls and
        /// holds no managed state.
        /// </summary>
        [DispId(1610743838)]
        double StrengthFlexLbMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743838)]
            get;
        }
        
        [DispId(1610743839)]
        double StrengthFlexLbMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743839)]
            get;
        }
        
        [DispId(1610743840)]
        double StrengthFlexTfyMnY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743840)]
            get;
        }
        
        [DispId(1610743841)]
        double StrengthFlexTfyMnZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743841)]
            get;
        }
        
        /// <summary>
        /// AreaShearY and AreaShearZ follow the same Y-then-Z order as the strength pairs, which
        /// keeps their slots next to each other.
        /// </summary>
        [DispId(1610743842)]
        double AreaShearY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743842)]
            get;
        }
        
        [DispId(1610743843)]
        double AreaShearZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743843)]
            get;
        }
        
        [DispId(1610743844)]
        double ShearCoefCvY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743844)]
            get;
        }
        
        [DispId(1610743845)]
        double ShearCoefCvZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743845)]
            get;
        }
        
        /// <summary>
        /// The Kv pair ends the run of double properties before the single int property below.
        /// </summary>
        [DispId(1610743846)]
        double ShearWebBuckCoefKvY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743846)]
            get;
        }
        
        [DispId(1610743847)]
        double ShearWebBuckCoefKvZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743847)]
            get;
        }
        
        /// <summary>
        /// CalcFNum returns an int among double-typed neighbours. Changing it to double would
        /// misread the four-byte value returned for this slot and leave later properties' types
        /// unaffected but this one wrong.
        /// </summary>
        [DispId(1610743848)]
        int CalcFNum
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743848)]
            get;
        }
        
        /// <summary>
        /// The doubles resume here. Each getter's DispId stays one above the previous member's,
        /// which keeps the numbering contiguous.
        /// </summary>
        [DispId(1610743849)]
        double StressCritLtb
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743849)]
            get;
        }
        
        /// <summary>
        /// The three AlwbCompStress getters are read separately, so a caller combining them makes
        /// three calls.
        /// </summary>
        [DispId(1610743850)]
        double AlwbCompStressFa
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743850)]
            get;
        }
        
        [DispId(1610743851)]
        double AlwbCompStressFbY
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743851)]
            get;
        }
        
        [DispId(1610743852)]
        double AlwbCompStressFbZ
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743852)]
            get;
        }
        
        /// <summary>
        /// StiffGap is the final slot and has the highest DispId. A property appended after it
        /// leaves all earlier slots in place, whereas inserting one above it would shift this and
        /// every following slot.
        /// </summary>
        [DispId(1610743853)]
        double StiffGap
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1610743853)]
            get;
        }
    }
}
