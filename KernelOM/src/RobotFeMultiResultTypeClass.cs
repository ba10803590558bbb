/*
 * Wraps a COM list of Fe result types: Add and Remove take an IRobotFeResultType, and Get reads
 * one back by int index. An instance is what the Fe result server's MultiMinValue and
 * MultiMaxValue accept.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("D9012D9A-5B1E-4E76-99C0-6E3331F81F29")]
    public class RobotFeMultiResultTypeClass : IRobotFeMultiResultType, RobotFeMultiResultType
    {
        [DispId(1610743809)]
        public virtual extern void Add([In] IRobotFeResultType _result_type);

        [DispId(1610743810)]
        public virtual extern void Remove([In] IRobotFeResultType _result_type);

        [DispId(1610743811)]
        public virtual extern IRobotFeResultType Get([In] int _idx);
    }
}
