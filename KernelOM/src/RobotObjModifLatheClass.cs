/*
 * Wraps a COM lathe modification with the same operation methods as the extrusion class: Clear,
 * and Add taking an IRobotObjOperation as an interface pointer.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("BB43E4D0-40F2-47ED-B270-61498E59D6CB")]
    public class RobotObjModifLatheClass : IRobotObjModifLathe, RobotObjModifLathe
    {
        [DispId(0x60020006)]
        public virtual extern void Clear();
        [DispId(0x60020007)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface), In] IRobotObjOperation operation);
    }
}
