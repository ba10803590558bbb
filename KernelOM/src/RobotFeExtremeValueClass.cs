/*
 * Wraps a COM Fe extreme value whose only member here, GetDirX, returns the direction definition
 * type and writes x, y and z through out doubles.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("C2F9DC90-F3EF-4524-8B3E-5CF4D1991CDA"), ComImport]
    public class RobotFeExtremeValueClass : IRobotFeExtremeValue, RobotFeExtremeValue
    {
        [DispId(1610743821)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
