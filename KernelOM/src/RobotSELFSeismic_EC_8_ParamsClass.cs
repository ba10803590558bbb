/*
 * Wraps a COM object with a matching pair of extern calls, a setter and a query, each keyed by a
 * site-class interface passed across as a COM pointer. Both are forwarded by DispId, the flag and
 * the result use the default bool marshaling, and any stored state lives only on the COM side.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("3C9A53A8-8C56-41F9-9491-8338E6D670AC")]
    public class RobotSELFSeismic_EC_8_ParamsClass : RobotSELFSeismic_EC_8_Params, IRobotSELFSeismic_EC_8_Params
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000e)]
        public virtual extern void SiteClassEnvelopeCheck([In] IRobotSELFSeismic_EC_8_SiteClass _siteClass, [In] bool _check);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000f)]
        public virtual extern bool SiteClassEnvelopeIsChecked([In] IRobotSELFSeismic_EC_8_SiteClass _siteClass);
    }
}
