/*
 * Wraps a COM extrusion modification. Clear empties its operations and Add appends one, passing
 * each IRobotObjOperation as an interface pointer.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("45A34937-611F-40A4-89B4-166897121ACE"), ComImport]
    public class RobotObjModifExtrusionClass : IRobotObjModifExtrusion, RobotObjModifExtrusion
    {
        [DispId(0x60020006)]
        public virtual extern void Clear();
        [DispId(0x60020007)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] IRobotObjOperation operation);
    }
}
