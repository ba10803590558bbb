/*
 * Wraps a COM object with one extern member that the runtime forwards by DispId to the object
 * created from the class Guid, returning its int result as COM supplies it.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("AC3207EF-AD9A-44FB-A87B-94F9ADE64164")]
    public class RobotSELFSeismicEngineClass : RobotSELFSeismicEngine, IRobotSELFSeismicEngine
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010001)]
        public virtual extern int GenerateLoadCases();
    }
}
