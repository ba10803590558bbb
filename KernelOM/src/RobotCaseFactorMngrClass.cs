/*
 * COM wrapper that creates, fetches and deletes case factor entries. New pairs a case number with
 * a double factor and returns an int, while retrieval and removal go by index.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("0393D5B1-2C39-4D09-BEAE-330BA3D4F22A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCaseFactorMngrClass : IRobotCaseFactorMngr, RobotCaseFactorMngr {
        [DispId(0x60020001)] public extern virtual int New([In] int case_number, [In] double _factor);
        [DispId(0x60020002)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCaseFactor Get([In] int index);
        [DispId(0x60020003)] public extern virtual void Delete([In] int index);
    }
}
