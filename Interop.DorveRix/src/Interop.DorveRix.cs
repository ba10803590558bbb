/*
 * Declares managed wrappers for a COM type library so that .NET code can create the library's
 * objects and call into them. Every class is a ComImport coclass, and its Guid is the CLSID the
 * runtime uses to create the COM object when the class is constructed with new. Its extern members
 * have no managed body: the runtime forwards each call to the COM object through the interface the
 * class implements, matched by DispId. The collection classes expose a DISPID -4 enumerator so
 * that foreach works, and the result classes expose per-case values as indexed getters.
 * IApplication is a dispatch-only interface, so its members are reached late-bound by DispId.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace DorveRix
{
    #region Component Descriptions


    // DorveRix.GeoBeamSupportsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622DFB-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoBeamSupportsClass : IGeoBeamSupports, GeoBeamSupports, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM member. The COM object hands back an
        /// IEnumVARIANT, and EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator, so a
        /// foreach over this collection pulls one VARIANT per MoveNext. Current is typed as object,
        /// so callers must cast each item.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
    }
    // DorveRix.GeoCalculationsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622E06-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("DorveRix._IGeoCalculationsEvents\0\0")]
    [ComImport]
    public class GeoCalculationsClass : IGeoCalculations, GeoCalculations, _IGeoCalculationsEvents_Event
    {
        /// <summary>
        /// The runtime binds this call to the COM member with DispId 1 and returns its bool
        /// unchanged. Because the class also implements _IGeoCalculationsEvents_Event, handlers
        /// subscribed through that interface receive the events the COM object raises on the source
        /// interface named in ComSourceInterfaces.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Calculate();
        /// <summary>
        /// Works like Calculate: a parameterless call forwarded to DispId 3, with the bool result
        /// passed straight back to the caller.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Dimensioning();
    }
    // DorveRix.GeoColumnResultsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E0C-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoColumnResultsClass : IGeoColumnResults, GeoColumnResults
    {
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a parameterized COM property.
        /// C# cannot declare named indexed properties, so callers invoke get_Fy(caseInd) as an
        /// ordinary method. caseInd is passed by value, and the COM object decides which values it
        /// accepts.
        /// </summary>
        [SpecialName]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_Fy(int caseInd);
        /// <summary>
        /// Same indexed-getter pattern as get_Fy, bound to DispId 3 and keyed by the same caseInd.
        /// </summary>
        [SpecialName]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_Fz(int caseInd);
        /// <summary>
        /// Returns one double per case index through the same indexed-getter pattern.
        /// </summary>
        [SpecialName]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_Stress(int caseInd);
    }
    // DorveRix.GeoDiagramPointsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622DFD-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoDiagramPointsClass : IGeoDiagramPoints, GeoDiagramPoints, IEnumerable
    {
        /// <summary>
        /// Same enumerator pattern as GeoBeamSupportsClass; foreach over a GeoDiagramPointsClass
        /// obtains its enumerator through this member.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
    }
    // DorveRix.GeoFigureResultsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E12-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoFigureResultsClass : IGeoFigureResults, GeoFigureResults
    {
        /// <summary>
        /// Both arguments are [In], so they are marshaled to the COM object only and nothing is
        /// copied back. One double comes back for each loadCase and mapTyp pair.
        /// </summary>
        [SpecialName]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_MinMapValue([In] int loadCase, [In] IGeoResultsMapType mapTyp);
    }
    // DorveRix.GeoLifeLoadRedASCEResultsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E1E-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoLifeLoadRedASCEResultsClass : IGeoLifeLoadRedASCEResults, GeoLifeLoadRedASCEResults
    {
        /// <summary>
        /// Indexed getter keyed by caseInd; the value is read on each call, and nothing is cached
        /// on the managed side.
        /// </summary>
        [DispId(2)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_CumulativeTributaryArea([In] int caseInd);
        /// <summary>
        /// Getter for the value that ChangeKLL below targets, keyed by the same caseInd.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern double get_KLL([In] int caseInd);
        /// <summary>
        /// A COM failure HRESULT from this void call surfaces as a managed exception, because the
        /// member is not marked PreserveSig. For example, ChangeKLL(t, 2, 0.75) sends t, 2 and 0.75
        /// as in-only arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void ChangeKLL([In] ILllrASCE7_05StrType strType, [In] int caseInd, [In] double newVal);
    }
    // DorveRix.GeoLifeLoadRedENResultsClass
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E1C-05EB-11E5-9AE4-3417EBDEB9E4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GeoLifeLoadRedENResultsClass : IGeoLifeLoadRedENResults, GeoLifeLoadRedENResults
    {
        /// <summary>
        /// One double per caseInd, read through the same indexed-getter pattern as the other result
        /// classes.
        /// </summary>
        [SpecialName]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_AlphaN([In] int caseInd);
    }
    // DorveRix.GeoReactionsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E11-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoReactionsClass : IGeoReactions, GeoReactions
    {
        /// <summary>
        /// Indexed getter bound to DispId 2; caseInd is forwarded unchanged.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern double get_Fx(int caseInd);
        /// <summary>
        /// Same pattern as get_Fx, bound to DispId 3.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern double get_Fy(int caseInd);
    }
    // DorveRix.GeoResultCombinationCasesClass
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622E0B-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoResultCombinationCasesClass : IGeoResultCombinationCases, GeoResultCombinationCases, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the combination cases held by the COM
        /// collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// The new item comes back as a COM interface pointer (MarshalAs Interface) and is wrapped
        /// in a runtime callable wrapper typed as GeoResultCombinationCase. Add(4, 1.35), for
        /// instance, forwards 4 and 1.35 unchanged.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GeoResultCombinationCase Add([In] int CaseNumber, [In] double Factor);
    }
    // DorveRix.GeoResultLoadCasesClass
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622E03-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoResultLoadCasesClass : IGeoResultLoadCases, GeoResultLoadCases, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the load cases in this collection.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// CaseNumber is an in-only int, so the call reports nothing back besides a possible
        /// exception from a failure HRESULT.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ApplySelfWeightToCase([In] int CaseNumber);
        /// <summary>
        /// Name is marshaled as a BSTR allocated for the duration of the call, and Nature and idx
        /// travel as in-only values. The returned interface pointer is wrapped as a
        /// GeoResultLoadCase.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GeoResultLoadCase InsertSelfWeightCase([In] int idx, [In] IGeoLoadNature Nature, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
    // DorveRix.GeoResultLoadCombinationsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E08-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoResultLoadCombinationsClass : IGeoResultLoadCombinations, GeoResultLoadCombinations, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the load combinations.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// state and Name are sent in-only, with Name as a BSTR. The created combination returns as
        /// an interface wrapped in GeoResultLoadCombination.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GeoResultLoadCombination Add([In] IGeoCombinationStateType state, [In] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
    // DorveRix.GeoStructureResultsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E01-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoStructureResultsClass : IGeoStructureResults, GeoStructureResults
    {
        /// <summary>
        /// Each pair of loadCase and mapType yields one double. The runtime binds by interface
        /// member and DispId, not by parameter name, so the name differing from
        /// GeoFigureResultsClass's mapTyp has no effect.
        /// </summary>
        [SpecialName]
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_MinMapValue([In] int loadCase, [In] IGeoResultsMapType mapType);
        /// <summary>
        /// Pairs with get_MinDiagValue below: both take the same loadCase and diagType arguments
        /// and differ only in DispId, 6 here and 7 there.
        /// </summary>
        [DispId(6)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_MaxDiagValue([In] int loadCase, [In] IGeoResultsDiagType diagType);
        /// <summary>
        /// Returns the double the COM object reports for the given loadCase and diagType.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern double get_MinDiagValue([In] int loadCase, [In] IGeoResultsDiagType diagType);
    }
    // DorveRix.GeoWallResultsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622E0D-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GeoWallResultsClass : IGeoWallResults, GeoWallResults
    {
        /// <summary>
        /// Indexed getter keyed by caseInd; the value is read from the COM object on each call.
        /// </summary>
        [SpecialName]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double get_Stress(int caseInd);
    }
    // DorveRix.GridAxisArcsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622D3A-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridAxisArcsClass : IGridAxisArcs, GridAxisArcs, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the arc axes.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Takes no arguments and returns the new arc wrapped as a GridAxisArc interface, ready for
        /// the caller to configure.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GridAxisArc Add();
    }
    // DorveRix.GridAxisGroupsClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622D3C-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridAxisGroupsClass : IGridAxisGroups, GridAxisGroups, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the axis groups.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the new group as a GridAxisGroup interface wrapper.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GridAxisGroup Add();
        /// <summary>
        /// Any GridAxisGroup wrappers the caller still holds keep their COM references, because
        /// this call does not release managed wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// bShow crosses as a VARIANT_BOOL, the default marshaling for bool on COM calls, so true
        /// is sent as -1 and false as 0.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAllArcAxis(bool bShow);
        /// <summary>
        /// Uses the same bool marshaling as ShowAllArcAxis, sent to DispId 5.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAllLineAxis(bool bShow);
    }
    // DorveRix.GridAxisLinesClass
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622D38-05EB-11E5-9AE4-3417EBDEB9E4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GridAxisLinesClass : IGridAxisLines, GridAxisLines, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the axis lines.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the new line as a GridAxisLine interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GridAxisLine Add();
        /// <summary>
        /// Any wrappers already handed out keep their own COM references after this call.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
    // DorveRix.GridStepsClass
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D35-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridStepsClass : IGridSteps, GridSteps, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the grid steps.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the new step as a GridStep interface wrapper.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern GridStep Add();
        /// <summary>
        /// Any GridStep wrappers the caller still holds keep their COM references after this call.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
    }
    // DorveRix.GridSystemClass
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D30-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridSystemClass : IGridSystem, GridSystem
    {
        /// <summary>
        /// bShow is marshaled as a VARIANT_BOOL: true is sent as -1 and false as 0.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAll(bool bShow);
    }
    // DorveRix.GridsCartClass
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("73622D31-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridsCartClass : IGridsCart, GridsCart, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the Cartesian grids.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the new grid as a GridCart interface wrapper.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern GridCart Add();
        /// <summary>
        /// Any GridCart wrappers still held by the caller keep their COM references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Uses VARIANT_BOOL marshaling for bShow, as in GridSystemClass.ShowAll.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAll(bool bShow);
    }
    // DorveRix.GridsCylClass
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("73622D33-05EB-11E5-9AE4-3417EBDEB9E4")]
    [ComImport]
    public class GridsCylClass : IGridsCyl, GridsCyl, IEnumerable
    {
        /// <summary>
        /// The NEWENUM enumerator lets foreach walk the cylindrical grids.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Returns the new grid as a GridCyl interface wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern GridCyl Add();
        /// <summary>
        /// Any GridCyl wrappers still held by the caller keep their COM references.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// bShow travels as a VARIANT_BOOL to DispId 4.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowAll(bool bShow);
    }
    #endregion Component Descriptions


}
namespace DorveRix
{
    #region Interface Descriptions


    // DorveRix.IApplication
    [Guid("73622D1D-05EB-11E5-9AE4-3417EBDEB9E4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IApplication
    {
        /// <summary>
        /// The interface is InterfaceIsIDispatch, so the runtime makes this call through
        /// IDispatch::Invoke with DispId 3 rather than through a vtable slot.
        /// </summary>
        [DispId(3)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Activate();
        /// <summary>
        /// version is sent as a BSTR, and the bool reported by the COM object is returned to the
        /// caller.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        bool IsVersion([MarshalAs(UnmanagedType.BStr)] string version);
        /// <summary>
        /// newVal is marked [In] and marshaled as a BSTR, so it is sent to DispId 7 and nothing is
        /// copied back.
        /// </summary>
        [PreserveSig]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Caller([In][MarshalAs(UnmanagedType.BStr)] string newVal);
    }

    #endregion Interface Descriptions
}
