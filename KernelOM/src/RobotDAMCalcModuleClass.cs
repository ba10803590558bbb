/*
 * Wraps a COM calculation module. Run returns a bool from the COM object, and DeleteModel is a
 * separate void call on the same object; neither takes arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("00C10F1F-476D-4DB8-9D13-82FC7AC51BDF"), ComImport]
    public class RobotDAMCalcModuleClass : IRobotDAMCalcModule, RobotDAMCalcModule
    {
        [DispId(1610743811)]
        public virtual extern bool Run();

        [DispId(1610743812)]
        public virtual extern void DeleteModel();
    }
}
