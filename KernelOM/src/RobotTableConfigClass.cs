/*
 * Wraps a COM object that configures tables through enum keys: SetFlag passes an int for a flag,
 * and SetValue passes a double for a value id.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("A66E6AFC-6F81-4579-AF2B-BBD96475444E")]
    [ComImport]
    public class RobotTableConfigClass : IRobotTableConfig, RobotTableConfig
    {
        [DispId(1)]
        public virtual extern void SetFlag([In] IRobotTableConfigFlag _flag, [In] int _set);
        [DispId(2)]
        public virtual extern void SetValue([In] IRobotTableConfigValue value_id, [In] double val);
    }
}
