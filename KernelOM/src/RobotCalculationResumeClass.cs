/*
 * Binds a COM coclass whose two extern methods each take a load case number and return a double
 * computed by the COM object.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("8AC2D859-7EE3-40FF-9936-FE8411A54F29")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCalculationResumeClass : IRobotCalculationResume, RobotCalculationResume {
        [DispId(0x60020003)] public extern virtual double GetEnergyPrecision([In] int _load_case);
        [DispId(0x60020004)] public extern virtual double GetEnergy([In] int _load_case);
    }
}
