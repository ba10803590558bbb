/*
 * Wraps a COM factor set for steel connections. It can be loaded either by an int code number or
 * by a code name passed as a BSTR, and each loader reports its outcome as a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), Guid("478B9921-8C7D-4933-B41D-6D3692EF9440"), ComImport]
    public class RobotEurocodeSteelConnectionFactorsClass : IRobotEurocodeSteelConnectionFactors, RobotEurocodeSteelConnectionFactors
    {
        [DispId(1610743828)]
        public virtual extern bool LoadFromCodeNumber([In] int _code_number);

        [DispId(1610743829)]
        public virtual extern bool LoadFromCode([In][MarshalAs(UnmanagedType.BStr)] string _code_name);
    }
}
