/*
 * Wraps a COM combination engine. Generate takes no arguments and returns nothing, so callers see
 * only its effects, or a COM exception if it fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("E0C41E57-AE15-48E9-8074-53D374093961"), ComImport]
    public class RobotCodeCombinationEngineClass : IRobotCodeCombinationEngine, RobotCodeCombinationEngine
    {
        [DispId(1610743809)]
        public virtual extern void Generate();
    }
}
