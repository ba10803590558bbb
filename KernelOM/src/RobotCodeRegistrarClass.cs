/*
 * Wraps a COM registrar coclass whose TypeLibType flag marks it creatable, so new produces the COM
 * object. Register and Unregister are plain void calls carried out by that object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("F4007A27-8938-4610-9E1F-7047612A7977"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RobotCodeRegistrarClass : IRobotCodeRegistrar, RobotCodeRegistrar
    {
        [DispId(1610743818)]
        public virtual extern void Register();

        [DispId(1610743819)]
        public virtual extern void Unregister();
    }
}
