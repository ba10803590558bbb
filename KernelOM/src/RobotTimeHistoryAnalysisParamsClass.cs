/*
 * Wraps a COM object whose entries link a case number to a time function name, a coefficient and a
 * shift. Set and Find take a case number, while Delete and Get take an index, so these two kinds
 * of int must not be swapped. Get returns an entry's fields through out parameters.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4A725E34-5BF6-4CB0-BA1D-3953FEF02B15"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotTimeHistoryAnalysisParamsClass : IRobotTimeHistoryAnalysisParams, RobotTimeHistoryAnalysisParams
    {
        [DispId(0x6001000a)]
        public virtual extern void Set([In] int _case_num, [In, MarshalAs(UnmanagedType.BStr)] string _time_fun, [In] double _coeff, [In] double _shift);
        [DispId(0x6001000b)]
        public virtual extern int Find([In] int _case_num);
        [DispId(0x6001000c)]
        public virtual extern void Delete([In] int _idx);
        [DispId(0x6001000d)]
        public virtual extern void Get([In] int _idx, out int _case_num, [MarshalAs(UnmanagedType.BStr)] out string _time_fun, out double _coeff, out double _shift);
    }
}
