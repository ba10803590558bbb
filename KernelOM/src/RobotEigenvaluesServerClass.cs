/*
 * Wraps a COM eigenvalue server with two lookups keyed by case number. Value picks a single mode
 * by int number, while CombValue takes an IRobotModeCombinationType instead. Both return a
 * RobotEigenvalues interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("8E08D15E-2A1A-43B6-9827-CB6888BE36F6"), ComImport]
    public class RobotEigenvaluesServerClass : IRobotEigenvaluesServer, RobotEigenvaluesServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotEigenvalues Value([In] int case_num, [In] int mode_num);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotEigenvalues CombValue([In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }
}
