/*
 * Offers the same two loaders as the connection factors wrapper, here for steel design factors:
 * LoadFromCodeNumber takes an int, LoadFromCode takes a BSTR name, and each returns a bool.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("30E8E7C7-2E42-4365-BA0D-5B8DE90CFD42")]
    public class RobotEurocodeSteelDesignFactorsClass : IRobotEurocodeSteelDesignFactors, RobotEurocodeSteelDesignFactors
    {
        [DispId(1610743816)]
        public virtual extern bool LoadFromCodeNumber([In] int _code_number);

        [DispId(1610743817)]
        public virtual extern bool LoadFromCode([In][MarshalAs(UnmanagedType.BStr)] string _code_name);
    }
}
