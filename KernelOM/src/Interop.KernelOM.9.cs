/*
 * Declares a read-only view, for managed code, of an unmanaged COM object that carries a set of
 * numeric results. No code runs in managed code here: the runtime wraps the COM object and sends
 * each property read to it. The interface has 66 get-only properties, 9 of type int and 57 of type
 * double, whose names fall mostly into Fire-prefixed and ThinWall-prefixed groups. The object
 * holds the values and callers only read them. Nothing in the interface requires reads in any
 * particular order.
 */
namespace KernelOM
{
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport marks this interface as implemented by an existing COM type, so managed code can
    /// only cast a COM object to it and never implement it. The Guid must match the interface ID in
    /// the type library: if it is changed, the cast fails because the COM object no longer answers
    /// the query for it. FDual together with FDispatchable lets calls go through the vtable or
    /// through IDispatch. With no InterfaceType attribute, the runtime treats the interface as
    /// dual. The order of the members therefore fixes their vtable slots, so reordering, inserting
    /// or removing a member here shifts every later slot and misroutes early-bound calls.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("0400FB97-7052-47CF-96A5-8370BF8EB9DF")]
    public interface IRDimCodeResE32_4
    {
        
        /// <summary>
        /// This is the first property, so its getter takes the first slot after the 7 IUnknown and
        /// IDispatch methods, which is slot 7. Each later property takes the next slot, so the last
        /// one, MomDistrCoefCmyLT, lands in slot 72. The COM side returns the value as an int
        /// rather than a bool. Nothing shown gives meanings to its values, so callers must
        /// interpret the number themselves.
        /// </summary>
        [DispId(1610743808)]
        int IsFire
        {
            // InternalCall, with no body, leaves the call to the runtime, which forwards it
            // through the COM wrapper. The getter repeats the property's DispId so that late-bound
            // and early-bound calls reach the same member.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743808)]
            get;
        }
        
        /// <summary>
        /// The DispIds run consecutively, one higher per property, from 1610743808 on IsFire to
        /// 1610743873 on MomDistrCoefCmyLT, which gives 66 members. A new member needs an ID that
        /// matches the type library rather than simply the next number.
        /// </summary>
        [DispId(1610743809)]
        double Fire
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743809)]
            get;
        }
        
        [DispId(1610743810)]
        double FireRedYealdFactKY0Y
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743810)]
            get;
        }
        
        [DispId(1610743811)]
        double FireRedYealdFactKY0Z
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743811)]
            get;
        }
        
        [DispId(1610743812)]
        double FireRedYoungFactKE0
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743812)]
            get;
        }
        
        [DispId(1610743813)]
        double FireMatCoeffGF
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743813)]
            get;
        }
        
        [DispId(1610743814)]
        double FireAdapFactK1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743814)]
            get;
        }
        
        [DispId(1610743815)]
        double FireAdapFactK2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743815)]
            get;
        }
        
        [DispId(1610743816)]
        double FireMaxMembSurfaceTempOA
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743816)]
            get;
        }
        
        [DispId(1610743817)]
        double FireMaxHorWebInShearTempOAY
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743817)]
            get;
        }
        
        [DispId(1610743818)]
        double FireMaxVerWebInShearTempOAZ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743818)]
            get;
        }
        
        /// <summary>
        /// This is a get-only double like the other Fire-prefixed values around it. Because there
        /// is no setter, the value can change only on the COM side.
        /// </summary>
        [DispId(1610743819)]
        double FireCritTempOACRIT
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743819)]
            get;
        }
        
        [DispId(1610743820)]
        double FireCritTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743820)]
            get;
        }
        
        /// <summary>
        /// This is an int flag, like the Is-prefixed members. It sits among the doubles in
        /// declaration order, and that order, not the type, decides its slot.
        /// </summary>
        [DispId(1610743821)]
        int IsThinWalled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743821)]
            get;
        }
        
        [DispId(1610743822)]
        int IsMesThinWallTooSlend
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743822)]
            get;
        }
        
        [DispId(1610743823)]
        int IsMesThinWallStiffIgnored
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743823)]
            get;
        }
        
        /// <summary>
        /// This group of three ints (Aeff, Weffy, Weffz) is read the same way as IsThinWalled. Each
        /// is a separate dispatch call, so reading all three means three round trips to the COM
        /// object.
        /// </summary>
        [DispId(1610743824)]
        int ThinWallIsModifAeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743824)]
            get;
        }
        
        [DispId(1610743825)]
        int ThinWallIsModifWeffy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743825)]
            get;
        }
        
        [DispId(1610743826)]
        int ThinWallIsModifWeffz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743826)]
            get;
        }
        
        /// <summary>
        /// The four moment-resistance doubles that follow go in y-ten, y-com, z-ten, z-com order.
        /// Their DispIds, 1610743827 to 1610743830, must stay in that sequence.
        /// </summary>
        [DispId(1610743827)]
        double ThinWallTensPartMomResistMcy_rdten
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743827)]
            get;
        }
        
        [DispId(1610743828)]
        double ThinWallCompPartMomResistMcy_rdcom
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743828)]
            get;
        }
        
        [DispId(1610743829)]
        double ThinWallTensPartMomResistMcz_rdten
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743829)]
            get;
        }
        
        [DispId(1610743830)]
        double ThinWallCompPartMomResistMcz_rdcom
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743830)]
            get;
        }
        
        /// <summary>
        /// The effective-section doubles pair a moment of inertia with two edge distances, first
        /// for y and then for z. That is three properties per axis, from 1610743831 to 1610743836.
        /// </summary>
        [DispId(1610743831)]
        double ThinWallEffMomInerIyeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743831)]
            get;
        }
        
        [DispId(1610743832)]
        double ThinWallEffRightEdgeDistVyeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743832)]
            get;
        }
        
        [DispId(1610743833)]
        double ThinWallEffLeftEdgeDistVpyeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743833)]
            get;
        }
        
        [DispId(1610743834)]
        double ThinWallEffMomInerIzeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743834)]
            get;
        }
        
        [DispId(1610743835)]
        double ThinWallEffUpperEdgeDistVzeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743835)]
            get;
        }
        
        [DispId(1610743836)]
        double ThinWallEffLowerEdgeDistVpzeff
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743836)]
            get;
        }
        
        /// <summary>
        /// The SecUsageFact values are plain doubles. Nothing here bounds their range, so any
        /// checks against a limit belong to the caller.
        /// </summary>
        [DispId(1610743837)]
        double ThinWallSecUsageFactNMy2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743837)]
            get;
        }
        
        [DispId(1610743838)]
        double ThinWallSecUsageFactNMz2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743838)]
            get;
        }
        
        [DispId(1610743839)]
        double ThinWallSecUsageFactNMyMz2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743839)]
            get;
        }
        
        [DispId(1610743840)]
        double ThinWallSecUsageFactInteractNMV
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743840)]
            get;
        }
        
        [DispId(1610743841)]
        double ThinWallMomIncreaseDmy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743841)]
            get;
        }
        
        [DispId(1610743842)]
        double ThinWallMomIncreaseDmz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743842)]
            get;
        }
        
        [DispId(1610743843)]
        double ThinWallShearTotalStressTauTot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743843)]
            get;
        }
        
        [DispId(1610743844)]
        double ThinWallSecUsageFactMisses
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743844)]
            get;
        }
        
        [DispId(1610743845)]
        double ThinWallSecUsageFactShearTauTot
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743845)]
            get;
        }
        
        /// <summary>
        /// IsGravityLoad and IsThinWalledPurlin are the last two int members, and they come back to
        /// back. The properties after them are doubles again up to the end.
        /// </summary>
        [DispId(1610743846)]
        int IsGravityLoad
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743846)]
            get;
        }
        
        [DispId(1610743847)]
        int IsThinWalledPurlin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743847)]
            get;
        }
        
        [DispId(1610743848)]
        double ThinWallShearCentPosZS
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743848)]
            get;
        }
        
        [DispId(1610743849)]
        double ThinWallMomInerIyz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743849)]
            get;
        }
        
        [DispId(1610743850)]
        double ThinWallShearCentPosZJ
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743850)]
            get;
        }
        
        /// <summary>
        /// This property and the following stiffness values (CDA, CDC, CD, K) are all read
        /// independently. Nothing in the interface links one to another.
        /// </summary>
        [DispId(1610743851)]
        double ThinWallEqivLoadQhEd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743851)]
            get;
        }
        
        [DispId(1610743852)]
        double ThinWallStiffCDA
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743852)]
            get;
        }
        
        [DispId(1610743853)]
        double ThinWallStiffCDC
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743853)]
            get;
        }
        
        [DispId(1610743854)]
        double ThinWallStiffCD
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743854)]
            get;
        }
        
        [DispId(1610743855)]
        double ThinWallStiffK
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743855)]
            get;
        }
        
        [DispId(1610743856)]
        double ThinWallSpringSuppCoefR
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743856)]
            get;
        }
        
        [DispId(1610743857)]
        double ThinWallCorFactKr
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743857)]
            get;
        }
        
        [DispId(1610743858)]
        double ThinWallLaterBendMomMfz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743858)]
            get;
        }
        
        [DispId(1610743859)]
        double ThinWallSecAreaMomFreeFlanIfz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743859)]
            get;
        }
        
        [DispId(1610743860)]
        double ThinWallSecModulFreeFlanWfz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743860)]
            get;
        }
        
        [DispId(1610743861)]
        double ThinWallSecModulFreeFlanWfzp
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743861)]
            get;
        }
        
        /// <summary>
        /// ThinWallCoefN1 to ThinWallCoefN4 have DispIds 1610743862 to 1610743865, one each in name
        /// order.
        /// </summary>
        [DispId(1610743862)]
        double ThinWallCoefN1
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743862)]
            get;
        }
        
        [DispId(1610743863)]
        double ThinWallCoefN2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743863)]
            get;
        }
        
        [DispId(1610743864)]
        double ThinWallCoefN3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743864)]
            get;
        }
        
        [DispId(1610743865)]
        double ThinWallCoefN4
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743865)]
            get;
        }
        
        [DispId(1610743866)]
        double ThinWallBuckFreeFlanLengLfz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743866)]
            get;
        }
        
        [DispId(1610743867)]
        double ThinWallRelSkendFreeFlanLamFz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743867)]
            get;
        }
        
        /// <summary>
        /// Like every other property, this one is exposed only as a getter. Adding a setter would
        /// add a vtable slot after this getter and shift all the members below.
        /// </summary>
        [DispId(1610743868)]
        double ThinWallRedFactLatTorsBuckXLTF
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743868)]
            get;
        }
        
        [DispId(1610743869)]
        double ThinWallSecUsageFactNMyMz3
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743869)]
            get;
        }
        
        [DispId(1610743870)]
        double ThinWallBuckUsageFactNMzMz
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743870)]
            get;
        }
        
        /// <summary>
        /// The last three properties, PlastCoeffAlfaP and the two MomDistrCoef values, are doubles
        /// with no ThinWall or Fire prefix. They take DispIds 1610743871 to 1610743873.
        /// </summary>
        [DispId(1610743871)]
        double PlastCoeffAlfaP
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743871)]
            get;
        }
        
        [DispId(1610743872)]
        double MomDistrCoefCmy0LT
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743872)]
            get;
        }
        
        /// <summary>
        /// This is the final member. Anything added to the COM interface later has to be declared
        /// after it to keep the existing slots unchanged.
        /// </summary>
        [DispId(1610743873)]
        double MomDistrCoefCmyLT
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1610743873)]
            get;
        }
    }
}
