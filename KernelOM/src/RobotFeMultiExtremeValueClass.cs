/*
 * Wraps a COM collection of Fe extreme values, as returned by the Multi queries on the Fe result
 * server. Entries are read by result type through GetByResType or by int index through Get, each
 * returning a RobotFeExtremeValue.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("42510B13-C8AA-46B9-8E31-A6A1298B6480"), ComImport]
    public class RobotFeMultiExtremeValueClass : IRobotFeMultiExtremeValue, RobotFeMultiExtremeValue
    {
        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue GetByResType([In] IRobotFeResultType _result_type);

        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotFeExtremeValue Get([In] int _idx);
    }
}
