/*
 * Wraps a COM case combination. Its analysis parameters round-trip as IDispatch objects through
 * the get and set pair, and SetNatureExt passes a plain integer setting to the COM object.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("80370CA7-72C1-4B30-81B1-C42435548A55")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCaseCombinationClass : IRobotCaseCombination, RobotCaseCombination {
        [DispId(0x6003000A)] [return: MarshalAs(UnmanagedType.IDispatch)] public extern virtual object GetAnalysisParams();
        [DispId(0x6003000B)] public extern virtual bool SetAnalysisParams([In, MarshalAs(UnmanagedType.IDispatch)] object _params);
        [DispId(0x6003000F)] public extern virtual void SetNatureExt([In] int _rgl_action);
    }
}
