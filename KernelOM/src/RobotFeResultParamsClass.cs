/*
 * Wraps COM Fe result parameters whose SetDirX and GetDirX match the pair on the Fe extreme
 * params. An instance is the argument to the Detailed, Principal and Complex queries on the Fe
 * result server.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("261D4E67-37AF-44DB-A623-A13288109082")]
    public class RobotFeResultParamsClass : IRobotFeResultParams, RobotFeResultParams
    {
        [DispId(1610743826)]
        public virtual extern void SetDirX([In] IRobotObjLocalXDirDefinitionType _def_type, [In] double _x, [In] double _y, [In] double _z);

        [DispId(1610743827)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);
    }
}
