/*
 * Wraps a COM object that stores doubles keyed by an IRobotThicknessMatrixValue id. GetValue reads
 * and SetValue writes the entry for the same id.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("343A1A7F-E881-4C23-8C9D-4CA5B4B2C4D8")]
    [ComImport]
    public class RobotThicknessMatrixClass : IRobotThicknessMatrix, RobotThicknessMatrix
    {
        [DispId(0x60010000)]
        public virtual extern double GetValue([In] IRobotThicknessMatrixValue val_id);
        [DispId(0x60010001)]
        public virtual extern void SetValue([In] IRobotThicknessMatrixValue val_id, [In] double val);
    }
}
