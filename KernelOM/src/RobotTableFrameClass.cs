/*
 * Wraps a COM object that holds several tables addressed by int index. Get returns the table at an
 * index as a RobotTable interface, and GetName and SetName read and write that table's name as a
 * BSTR.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C759A1C1-C6BE-4F74-993B-54006AA61176"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotTableFrameClass : IRobotTableFrame, RobotTableFrame
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010004)]
        public virtual extern RobotTable Get([In] int _idx);
        [DispId(0x60010005)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName([In] int _table_idx);
        [DispId(0x60010006)]
        public virtual extern void SetName([In] int _table_idx, [In, MarshalAs(UnmanagedType.BStr)] string _name);
    }
}
