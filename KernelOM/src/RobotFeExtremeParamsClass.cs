/*
 * Wraps a COM Fe extreme parameter object. SetDirX sends a definition type with x, y and z
 * doubles, GetDirX returns the type and fills x, y and z through out arguments, and Reset is a
 * separate void call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("9ADF8B02-C42B-495C-8108-1173E99198C7")]
    public class RobotFeExtremeParamsClass : IRobotFeExtremeParams, RobotFeExtremeParams
    {
        [DispId(1610743826)]
        public virtual extern void SetDirX([In] IRobotObjLocalXDirDefinitionType _def_type, [In] double _x, [In] double _y, [In] double _z);

        [DispId(1610743827)]
        public virtual extern IRobotObjLocalXDirDefinitionType GetDirX(out double _x, out double _y, out double _z);

        [DispId(1610743828)]
        public virtual extern void Reset();
    }
}
