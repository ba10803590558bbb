/*
 * Wraps a COM object keeping a flag per site-type object. SetActive passes a site and a flag, and
 * IsActive passes a site and returns a bool. Each takes the site as a COM interface pointer and
 * forwards by DispId.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("E0802618-0881-4BA1-9FDD-7D6ACC1914F9")]
    public class RobotSeismicAnalysis_PS_92_2008_SiteEnvelopeClass : RobotSeismicAnalysis_PS_92_2008_SiteEnvelope, IRobotSeismicAnalysis_PS_92_2008_SiteEnvelope
    {
        /// <summary>
        /// The flag is optional with a default of true, so calling SetActive(site) with no second
        /// argument passes true to COM.
        /// </summary>
        [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetActive([In] IRobotSeismicAnalysis_PS_92_2008_SiteType _site, [Optional, DefaultParameterValue(true), In] bool _is_active);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
        public virtual extern bool IsActive([In] IRobotSeismicAnalysis_PS_92_2008_SiteType _site);
    }
}
