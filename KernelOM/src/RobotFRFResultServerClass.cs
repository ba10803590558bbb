/*
 * Wraps a COM server with a single Value call. It takes node, case and step numbers as ints and
 * returns a RobotFRFResults interface from the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [Guid("C233DFF7-D72F-4BF5-950D-7811B97F215D"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotFRFResultServerClass : IRobotFRFResultServer, RobotFRFResultServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFRFResults Value([In] int _node, [In] int _case, [In] int _step);
    }
}
