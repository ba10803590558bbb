/*
 * Declares two COM-imported dual interfaces. Each exposes a set of read/write parameters as
 * get/set property pairs, and the bodies live in a COM object rather than in managed code. A
 * caller gets an object that implements one of these interfaces and then reads or assigns values.
 * Every accessor call crosses into COM, where the position of the accessor in the interface
 * decides which native method runs, not its C# name. The two interfaces have separate GUIDs, and
 * the same DispId values name different properties in each, so an object of one cannot be used as
 * the other. Property types are double, bool, int and other KernelOM interfaces.
 */
namespace KernelOM
{
    /// <summary>
    /// ComImport with the Guid below ties this interface to an existing COM interface identity.
    /// Casting a COM object to it makes the runtime call QueryInterface with that GUID, and the
    /// cast throws InvalidCastException if the object does not implement it. TypeLibType 4160
    /// combines the FDispatchable and FDual flags. With no InterfaceType attribute the runtime
    /// treats the interface as dual, so its own methods start after the seven IUnknown and
    /// IDispatch slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("A4DA07F7-A0FB-430C-9B9C-15FA577C6265")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4160))]
    public interface IRDimMembParamsCB71
    {

        /// <summary>
        /// Properties map to vtable slots in declaration order, with a get slot followed by a set
        /// slot for each one, so this getter is slot 7 and its setter slot 8. Reordering, inserting
        /// or removing any property shifts every later slot and sends calls to the wrong native
        /// method. DispIds, used for late-bound calls, rise by 2 per property from this first
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        KernelOM.IRDimBuckDiagramCB71 BucklingDiagramY
        {
            // The getter carries the same DispId as its property. InternalCall means there is no
            // managed body: the runtime forwards the call to the COM object, and an
            // interface-typed result comes back wrapped in a runtime-callable wrapper.
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In() marshals the assigned value into the callee only, so nothing the COM side
            // writes is copied back to the caller. A failing HRESULT from the setter surfaces as a
            // managed exception.
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z counterpart of BucklingDiagramY, at DispId 1610743808 + 2, getter slot 9 and setter
        /// slot 10. Setting both axes takes two separate COM calls, and either one can throw on its
        /// own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        KernelOM.IRDimBuckDiagramCB71 BucklingDiagramZ
        {
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// First double property. A double passes by value across COM with no conversion, and the
        /// managed side enforces no range, so any double, NaN included, reaches the COM object. Its
        /// slots are 7 + 2×2 = 11 for get and 12 for set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        double BucklLengthCoeffY
        {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Pairs with the coefficient above. DispIds 1610743812 and 1610743814 follow the +2 step,
        /// so the two are adjacent in both dispatch and vtable order (slots 13 and 14 here).
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        double BuckLengthCoeffZ
        {
            [System.Runtime.InteropServices.DispId(1610743814)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743814)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Interface-typed property. Assigning it passes the COM object a reference to another
        /// KernelOM object, and reading it returns a wrapper around whatever object the COM side
        /// holds at that moment.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        KernelOM.IRDimLaterBuckTypeCB71 LatBuckType
        {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LatCoeffLowerFlangeValue and the next property, LatCoeffUpperFlangeValue, are two
        /// independent doubles. Neither accessor reads or checks the other on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        double LatCoeffLowerFlangeValue
        {
            [System.Runtime.InteropServices.DispId(1610743818)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743818)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Upper-flange partner of the property above, at DispId +12, getter slot 19 and setter
        /// slot 20.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        double LatCoeffUpperFlangeValue
        {
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Interface-typed property. The object assigned must implement IRDimLoadLevelCB71, which
        /// is a different type from the one LoadLevel uses in the interface further down.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        KernelOM.IRDimLoadLevelCB71 LoadLevel
        {
            [System.Runtime.InteropServices.DispId(1610743822)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743822)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LoadTypeY is the only load-type property in this interface. The interface below declares
        /// both LoadTypeY and LoadTypeZ, and with a different type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743824)]
        KernelOM.IRDimLoadTypeCB71 LoadTypeY
        {
            [System.Runtime.InteropServices.DispId(1610743824)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743824)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// The same name appears in the interface below at DispId 1610743842. Identical names
        /// therefore sit at different DispIds and slots in the two interfaces: +18 here, +34 there.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743826)]
        double TensAreaNetGros
        {
            [System.Runtime.InteropServices.DispId(1610743826)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743826)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// A bool in a COM interface method with no MarshalAs attribute marshals as VARIANT_BOOL,
        /// so true crosses as -1 and false as 0. Getter slot 7 + 2×10 = 27, setter 28. The property
        /// of the same name in the interface below is an int, so shared code cannot assign one
        /// value type to both.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743828)]
        bool TubeControl
        {
            [System.Runtime.InteropServices.DispId(1610743828)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743828)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// ArcBeamCheck (bool) and ArcRadius (double) are declared next to each other, but nothing
        /// in this interface links them. Each is read and written by its own COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743830)]
        bool ArcBeamCheck
        {
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Double property at DispId +24, getter slot 31 and setter slot 32.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743832)]
        double ArcRadius
        {
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Double property at DispId +26. As with the other doubles, any value including zero or a
        /// negative number is passed through unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743834)]
        double InflDeflCoefTheta
        {
            [System.Runtime.InteropServices.DispId(1610743834)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743834)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// BuckIsComposedY and BuckIsComposedZ are separate VARIANT_BOOL flags for each axis.
        /// Setting one never changes the other from the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743836)]
        bool BuckIsComposedY
        {
            [System.Runtime.InteropServices.DispId(1610743836)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743836)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z flag of the pair above, at DispId +30, getter slot 37 and setter slot 38.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743838)]
        bool BuckIsComposedZ
        {
            [System.Runtime.InteropServices.DispId(1610743838)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743838)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// BuckComposBeamCoefCey and BuckComposBeamCoefCez are doubles for each axis, declared
        /// right after the two BuckIsComposed flags. The managed side does not tie them to those
        /// flags.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743840)]
        double BuckComposBeamCoefCey
        {
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z partner of the coefficient above, at DispId +34.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        double BuckComposBeamCoefCez
        {
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Double property at DispId +36, getter slot 43 and setter slot 44.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743844)]
        double HumChangeDeltaH
        {
            [System.Runtime.InteropServices.DispId(1610743844)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743844)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Double property at DispId +38, getter slot 45 and setter slot 46.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        double ForceDistFromBeginDistX
        {
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// FireLftSideProt, FireUprSideProt, FireRgtSideProt and FireLowSideProt are four
        /// independent VARIANT_BOOL flags. Setting all four takes four separate COM calls, and they
        /// do not happen as one step.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743848)]
        bool FireLftSideProt
        {
            [System.Runtime.InteropServices.DispId(1610743848)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743848)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Second of the four side flags, at DispId +42.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743850)]
        bool FireUprSideProt
        {
            [System.Runtime.InteropServices.DispId(1610743850)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743850)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Third of the four side flags, at DispId +44.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743852)]
        bool FireRgtSideProt
        {
            [System.Runtime.InteropServices.DispId(1610743852)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743852)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Last of the four side flags, at DispId +46, getter slot 53 and setter slot 54.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743854)]
        bool FireLowSideProt
        {
            [System.Runtime.InteropServices.DispId(1610743854)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743854)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Interface-typed property taking an IRDimFireProtectionTimesCB71 object, at DispId +48.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743856)]
        KernelOM.IRDimFireProtectionTimesCB71 FireProtectionTime
        {
            [System.Runtime.InteropServices.DispId(1610743856)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743856)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Interface-typed property taking an IRDimFireMemberPositionsCB71 object, at DispId +50,
        /// getter slot 57 and setter slot 58.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743858)]
        KernelOM.IRDimFireMemberPositionsCB71 FireMembPosition
        {
            [System.Runtime.InteropServices.DispId(1610743858)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743858)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Double property at DispId +52. No range is applied before the value is passed to the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743860)]
        double FireRequiredResist
        {
            [System.Runtime.InteropServices.DispId(1610743860)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743860)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Last of the 28 properties in this interface: DispId 1610743808 + 27×2 = 1610743862,
        /// getter slot 7 + 54 = 61, setter 62. Appending a property after this one leaves all
        /// earlier slots unchanged, but the COM object must also provide the new slots for calls to
        /// them to work.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743862)]
        bool FireContinProtForComposBeam
        {
            [System.Runtime.InteropServices.DispId(1610743862)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743862)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Second dual interface, with the same attribute combination but its own GUID. Its DispIds
    /// restart at the same base value, so a DispId identifies a property only together with the
    /// interface it belongs to.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("19D42CB7-E006-4352-8525-2B9A28B217E3")]
    [System.Runtime.InteropServices.TypeLibType((System.Int16)(4160))]
    public interface IRDimMembParamsCM66
    {

        /// <summary>
        /// Uses IRDimBuckDiagramCM66 rather than the CB71 diagram type, so a diagram object read
        /// from one interface is typed for that interface only. Getter slot 7, setter slot 8, as in
        /// the interface above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743808)]
        KernelOM.IRDimBuckDiagramCM66 BucklingDiagramY
        {
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743808)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z counterpart at DispId +2, getter slot 9 and setter slot 10.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743810)]
        KernelOM.IRDimBuckDiagramCM66 BucklingDiagramZ
        {
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743810)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// BuckLenghtCoeffY and BuckLenghtCoeffZ take DispIds +4 and +6, the same values as the
        /// coefficient pair in the interface above, but they are reached through this interface's
        /// own GUID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        double BuckLenghtCoeffY
        {
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743812)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z coefficient at DispId +6, getter slot 13 and setter slot 14.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        double BuckLenghtCoeffZ
        {
            [System.Runtime.InteropServices.DispId(1610743814)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743814)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// DispId 1610743816 here names LoadTypeMomMcY, while in the interface above it names
        /// LatBuckType. Late-bound code must know which interface it holds before using a DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        double LoadTypeMomMcY
        {
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743816)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z partner of LoadTypeMomMcY, at DispId +10, getter slot 17 and setter slot 18.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743818)]
        double LoadTypeMomMcZ
        {
            [System.Runtime.InteropServices.DispId(1610743818)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743818)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LoadTypeDistY and LoadTypeDistZ are independent doubles at DispIds +12 and +14.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        double LoadTypeDistY
        {
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743820)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z partner at DispId +14. It is the last of the three double Y/Z pairs before the
        /// interface-typed properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743822)]
        double LoadTypeDistZ
        {
            [System.Runtime.InteropServices.DispId(1610743822)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743822)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LatBuckType sits at DispId +16 here and +8 above. Its type, IRDimLaterBuckTypeCM66,
        /// differs from the one above.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743824)]
        KernelOM.IRDimLaterBuckTypeCM66 LatBuckType
        {
            [System.Runtime.InteropServices.DispId(1610743824)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743824)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LoadLevel here is typed IRDimLoadLevelCM66, at DispId +18, getter slot 25 and setter
        /// slot 26.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743826)]
        KernelOM.IRDimLoadLevelCM66 LoadLevel
        {
            [System.Runtime.InteropServices.DispId(1610743826)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743826)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LoadLevelValue is a plain double held next to the interface-typed LoadLevel. Nothing on
        /// the managed side keeps the two consistent.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743828)]
        double LoadLevelValue
        {
            [System.Runtime.InteropServices.DispId(1610743828)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743828)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LatBuckCoef_LowFlan and LatBuckCoef_UppFlan share the type IRDimLatBuckCoefDiagramCM66,
        /// so one type serves both flanges. They are set separately.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743830)]
        KernelOM.IRDimLatBuckCoefDiagramCM66 LatBuckCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743830)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Upper-flange partner at DispId +24, getter slot 31 and setter slot 32.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743832)]
        KernelOM.IRDimLatBuckCoefDiagramCM66 LatBuckCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743832)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// UserDefLatBuckCoef_LowFlan and UserDefLatBuckCoef_UppFlan are doubles declared beside
        /// the interface-typed coefficients above. The managed side applies no link between them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743834)]
        double UserDefLatBuckCoef_LowFlan
        {
            [System.Runtime.InteropServices.DispId(1610743834)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743834)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Upper-flange double at DispId +28, getter slot 35 and setter slot 36.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743836)]
        double UserDefLatBuckCoef_UppFlan
        {
            [System.Runtime.InteropServices.DispId(1610743836)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743836)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// LoadTypeY and LoadTypeZ here both use IRDimLoadTypeCM66, at DispIds +30 and +32. The
        /// interface above has only a Y property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743838)]
        KernelOM.IRDimLoadTypeCM66 LoadTypeY
        {
            [System.Runtime.InteropServices.DispId(1610743838)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743838)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Z load type at DispId +32, getter slot 39 and setter slot 40.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743840)]
        KernelOM.IRDimLoadTypeCM66 LoadTypeZ
        {
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743840)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Same name as in the interface above, but at DispId +34, getter slot 41 and setter slot
        /// 42.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743842)]
        double TensAreaNetGros
        {
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743842)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// An int here, where the interface above uses bool for the same name. It marshals as a
        /// 32-bit signed integer, and any int value is passed through. The managed side attaches no
        /// meaning to particular values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743844)]
        int TubeControl
        {
            [System.Runtime.InteropServices.DispId(1610743844)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743844)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        /// <summary>
        /// Last of the 20 properties in this interface: DispId 1610743808 + 19×2 = 1610743846,
        /// getter slot 7 + 38 = 45, setter 46. Takes an IRDimAmplificationCM66 object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743846)]
        KernelOM.IRDimAmplificationCM66 AmplificationCoeff
        {
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(1610743846)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
