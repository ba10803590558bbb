/*
 * Declares a COM dual interface keeping geometric imperfection settings separately for each
 * IRobotBarGeoImperfectionsAxis. For each axis it holds an automatic flag with a buckling
 * coefficient, a user value and a minus flag. Every setter has a matching getter that takes the
 * same axis.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("B5150662-2EDB-4FA0-992B-BF6E51AC0F39")]
    [ComImport]
    public interface IRobotBarGeoImperfectionsData
    {
        /// <summary>
        /// Callers that pass only the axis send _automatic true and _coeff 1.0. These defaults are
        /// compiled into each call site, so a change here reaches only callers that are recompiled.
        /// </summary>
        [DispId(1610743808)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAutomatic([In] IRobotBarGeoImperfectionsAxis _axis, [In] bool _automatic = true, [In] double _coeff = 1.0);

        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAutomatic([In] IRobotBarGeoImperfectionsAxis _axis);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetBucklingCoeff([In] IRobotBarGeoImperfectionsAxis _axis);

        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetUser([In] IRobotBarGeoImperfectionsAxis _axis, [In] double _val);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetUser([In] IRobotBarGeoImperfectionsAxis _axis);

        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMinus([In] IRobotBarGeoImperfectionsAxis _axis, [In] bool _minus = true);

        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsMinus([In] IRobotBarGeoImperfectionsAxis _axis);
    }
}
