/*
 * Wraps a COM object whose only member here sets a material by name, passing that name to the COM
 * side as a BSTR.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("066BDFDC-1F6A-40FC-B729-3104D7D860BC"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotSupportEquivalentColumnElasticityClass : IRobotSupportEquivalentColumnElasticity, RobotSupportEquivalentColumnElasticity
    {
        [DispId(0x60010005)]
        public virtual extern void SetMaterial([In, MarshalAs(UnmanagedType.BStr)] string _material_name);
    }
}
