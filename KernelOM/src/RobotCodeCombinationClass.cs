/*
 * Managed wrapper for a COM combination coclass. new creates the COM object from the Guid, and
 * FindByFlag runs in that object and returns its int result.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("1264DCC7-5874-41AD-9E66-CB06DA032586"), ComImport]
    public class RobotCodeCombinationClass : IRobotCodeCombination, RobotCodeCombination
    {
        [DispId(1610809349)]
        public virtual extern int FindByFlag([In] IRobotCodeCmbFlag cmb_flag);
    }
}
