/*
 * Has the same shape as the column elasticity wrapper but is bound to a different class GUID: its
 * one member passes a material name as a BSTR.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("ED3332FA-D18F-4D0F-92A6-B4B859C7A2C8")]
    [ComImport]
    public class RobotSupportEquivalentWallElasticityClass : IRobotSupportEquivalentWallElasticity, RobotSupportEquivalentWallElasticity
    {
        [DispId(0x60010005)]
        public virtual extern void SetMaterial([In, MarshalAs(UnmanagedType.BStr)] string _material_name);
    }
}
