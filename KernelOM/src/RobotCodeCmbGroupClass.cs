/*
 * Wraps a COM combination group that accepts cases one at a time by number or all at once, and
 * answers a bool from IsFull.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("24919ADF-63CA-4AD2-8AF8-EAF69FB6AD08")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbGroupClass : IRobotCodeCmbGroup, RobotCodeCmbGroup {
        [DispId(0x60020004)] public extern virtual bool Add([In] int case_num);
        [DispId(0x60020005)] public extern virtual void AddAll();
        [DispId(0x60020006)] public extern virtual bool IsFull();
    }
}
