/*
 * Wraps a COM parameter object. GetNLPDParams and SetNLPDParams pass a
 * RobotNonlinearAnalysisParams object across as a COM interface pointer, and Update is a separate
 * void call on the same object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("2A7C8D59-8B14-4B60-B897-C6745A461C08"), ComImport]
    public class RobotDAMParamsClass : IRobotDAMParams, RobotDAMParams
    {
        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotNonlinearAnalysisParams GetNLPDParams();

        [DispId(1610743813)]
        public virtual extern void SetNLPDParams([In][MarshalAs(UnmanagedType.Interface)] RobotNonlinearAnalysisParams ret);

        [DispId(1610743814)]
        public virtual extern void Update();
    }
}
