/*
 * Declares a dual COM interface with one member that takes a name as a BSTR and returns a
 * VARIANT_BOOL marshaled to bool.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("75FD87B1-2C48-4A84-8F99-00CF13EF53BD"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRobotSolidPropertiesData
{
    [DispId(1610743820)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool LoadFromDBase([In, MarshalAs(UnmanagedType.BStr)] string _material_name);
}
}
