/*
 * Exposes a read-only view of a COM object's design-check results: flags, counts, stresses,
 * buckling lengths and coefficients, material resistances and section values, as 72 getter-only
 * properties. ComImport means .NET supplies no implementation; callers obtain a COM object
 * elsewhere and cast it to this interface, which queries it by the GUID. With no InterfaceType
 * attribute the runtime treats the interface as dual, so each getter is reached through its vtable
 * slot after the IUnknown and IDispatch methods. Late-bound callers reach the same getters through
 * IDispatch by DispId. Nothing here can set a value, so results only change on the COM side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID sent to QueryInterface when casting; if the COM object does not
    /// answer to it, the cast throws InvalidCastException.
    /// </summary>
    [ComImport, Guid("B6324634-6561-45F0-8249-4061A7F1FA1C"), 
     TypeLibType((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IRDimCodeResCB71
    {
        /// <summary>
        /// DispIds run without gaps from 0x60020000 to 0x60020047 in declaration order. The
        /// declaration order also fixes the vtable slots, so reordering, removing or inserting
        /// members makes early-bound calls land on the wrong getter.
        /// </summary>
        [DispId(0x60020000)]
        bool BadWidthBfUnderFire { get; }
        [DispId(0x60020001)]
        short IsBuckY { get; }
        [DispId(0x60020002)]
        short IsBuckZ { get; }
        [DispId(0x60020003)]
        double StrsShearY { get; }
        [DispId(0x60020004)]
        double StrsShearZ { get; }
        [DispId(0x60020005)]
        double EfficiencyRatio { get; }
        [DispId(0x60020006)]
        double StrsFinal { get; }
        [DispId(0x60020007)]
        double StrsBend { get; }
        [DispId(0x60020008)]
        double StrsTens { get; }
        [DispId(0x60020009)]
        double StrsUprEdgeMY { get; }
        [DispId(0x6002000a)]
        double StrsRgtEdgeMZ { get; }
        [DispId(0x6002000b)]
        double StrsLowEdgeMY { get; }
        [DispId(0x6002000c)]
        double StrsLftEdgeMZ { get; }
        [DispId(0x6002000d)]
        double StrsBendInCompEdgeMY { get; }
        [DispId(0x6002000e)]
        double StrsBendInCompEdgeMZ { get; }
        [DispId(0x6002000f)]
        double StrsComp { get; }
        [DispId(0x60020010)]
        double LatBuckStrsCrit { get; }
        [DispId(0x60020011)]
        double StrsBendInCurveBeam { get; }
        [DispId(0x60020012)]
        double BuckLengthLFY { get; }
        [DispId(0x60020013)]
        double BuckLengthLFZ { get; }
        [DispId(0x60020014)]
        double BuckLengthComposBeamLey { get; }
        [DispId(0x60020015)]
        double BuckLengthComposBeamLez { get; }
        [DispId(0x60020016)]
        double BuckSLendLay { get; }
        [DispId(0x60020017)]
        double BuckSlendLaz { get; }
        [DispId(0x60020018)]
        double BuckSlendComposBeamLaym { get; }
        [DispId(0x60020019)]
        double BuckSlendComposBeamLazm { get; }
        [DispId(0x6002001a)]
        double LatBuckRelSlendLam { get; }
        [DispId(0x6002001b)]
        double BuckCoefKY { get; }
        [DispId(0x6002001c)]
        double BuckCoefKZ { get; }
        [DispId(0x6002001d)]
        double BuckCoefKMax { get; }
        [DispId(0x6002001e)]
        double LatBuckCoefKinst { get; }
        [DispId(0x6002001f)]
        double LatBuckLengthLd { get; }
        [DispId(0x60020020)]
        double LatBuckLengthCoef { get; }
        [DispId(0x60020021)]
        short TimberType { get; }
        [DispId(0x60020022)]
        double MatAxCompResist { get; }
        [DispId(0x60020023)]
        double MatAxTensResist { get; }
        [DispId(0x60020024)]
        double MatBendResist { get; }
        [DispId(0x60020025)]
        double MatShearResist { get; }
        [DispId(0x60020026)]
        double MatTrCompResist { get; }
        [DispId(0x60020027)]
        double MatTrTensResist { get; }
        [DispId(0x60020028)]
        double CoefDependOnAngle { get; }
        [DispId(0x60020029)]
        double CoefDependOnWidth { get; }
        [DispId(0x6002002a)]
        double CoefDependOnHeight { get; }
        [DispId(0x6002002b)]
        double CoefDependOnHumAndComp { get; }
        [DispId(0x6002002c)]
        double CoefDependOnHumAndBend { get; }
        [DispId(0x6002002d)]
        short FireProtection { get; }
        [DispId(0x6002002e)]
        double FireResistance { get; }
        [DispId(0x6002002f)]
        short FireProtectionPosition { get; }
        [DispId(0x60020030)]
        double FireWidthB { get; }
        [DispId(0x60020031)]
        double FireWidthH { get; }
        [DispId(0x60020032)]
        double FireSecAreaS { get; }
        [DispId(0x60020033)]
        double FireShearAreaSY { get; }
        [DispId(0x60020034)]
        double FireShearAreaSZ { get; }
        [DispId(0x60020035)]
        double FireRgtEdgeDistVy { get; }
        [DispId(0x60020036)]
        double FireLftEdgeDistVpy { get; }
        [DispId(0x60020037)]
        double FireUprEdgeDistVz { get; }
        [DispId(0x60020038)]
        double FireLowEdgeDistVPZ { get; }
        [DispId(0x60020039)]
        double FireInerMomIx { get; }
        [DispId(0x6002003a)]
        double FireInerMomIy { get; }
        [DispId(0x6002003b)]
        double FireInerMomIz { get; }
        [DispId(0x6002003c)]
        double FireSeModulWy { get; }
        [DispId(0x6002003d)]
        double FireSeModulWZ { get; }
        [DispId(0x6002003e)]
        double FireRedCoefK1h { get; }
        [DispId(0x6002003f)]
        double FireRedCoefK1b { get; }
        [DispId(0x60020040)]
        double FireProtectCoefK2 { get; }
        [DispId(0x60020041)]
        double FireWidthInMidSpanB { get; }
        [DispId(0x60020042)]
        double FireWidthAtMembEndB { get; }
        [DispId(0x60020043)]
        double FireHightInMidSpanH { get; }
        [DispId(0x60020044)]
        double FireWidthAtMembEndH { get; }
        [DispId(0x60020045)]
        double FireSecAreaInMidSpanS { get; }
        [DispId(0x60020046)]
        double FireInerMomInMidSpanIy { get; }
        /// <summary>
        /// Last member, with the highest DispId, 0x60020047. New getters can only be appended after
        /// it, with the next DispId, without shifting existing slots, and the COM object must
        /// provide them in the same order.
        /// </summary>
        [DispId(0x60020047)]
        double FireInerMomInMidSpanIz { get; }
    }
}
