/*
 * Has the same members as the 2008 envelope class but takes the
 * IRobotSeismicAnalysis_PS_92_SiteType interface. SetActive passes a site and a flag, and IsActive
 * passes a site and returns a bool, both forwarded by DispId.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("13D73921-4E14-4638-AB3E-4121569612BA")]
    public class RobotSeismicAnalysis_PS_92_SiteEnvelopeClass : RobotSeismicAnalysis_PS_92_SiteEnvelope, IRobotSeismicAnalysis_PS_92_SiteEnvelope
    {
        /// <summary>
        /// Leaving out the second argument passes true, as in the 2008 envelope class.
        /// </summary>
        [DispId(0x60010000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetActive([In] IRobotSeismicAnalysis_PS_92_SiteType _site, [Optional, DefaultParameterValue(true), In] bool _is_active);
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsActive([In] IRobotSeismicAnalysis_PS_92_SiteType _site);
    }
}
