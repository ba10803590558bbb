/*
 * Wraps a COM eigenvector server that returns an IRobotDisplacementData interface for a node and
 * case. Value selects one mode by int number, and CombValue takes an IRobotModeCombinationType in
 * place of the mode number.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("26CF9C8E-8089-4B61-AD89-D3FE48D32B12"), ComImport]
    public class RobotEigenvectorsServerClass : IRobotEigenvectorsServer, RobotEigenvectorsServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData Value([In] int node_num, [In] int case_num, [In] int mode_num);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotDisplacementData CombValue([In] int node_num, [In] int case_num, [In] IRobotModeCombinationType mode_cmb);
    }
}
