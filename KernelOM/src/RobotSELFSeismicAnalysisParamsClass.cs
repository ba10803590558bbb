/*
 * Wraps a COM object whose single managed member is an extern call routed by DispId. The
 * excitation direction it returns arrives as a COM interface pointer wrapped for managed use.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("CC9859D0-BDC1-4776-8153-5E55AB59B818")]
    public class RobotSELFSeismicAnalysisParamsClass : RobotSELFSeismicAnalysisParams, IRobotSELFSeismicAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010006)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotDynamicAnalysisExcitationDirection GetExcitationDir();
    }
}
