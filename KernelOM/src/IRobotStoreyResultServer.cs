/*
 * Declares a dual COM interface whose three members each take a storey number and a case number
 * and return a separate result object: values, displacements or reduced forces.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("B3E607F8-E170-4DEF-B877-5A232A678C7D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRobotStoreyResultServer
{
    [DispId(1610743808)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotStoreyValues Values([In] int _storey, [In] int _case);

    [DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotStoreyDisplacements Displacements([In] int _storey, [In] int _case);

    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotStoreyReducedForces ReducedForces([In] int _storey, [In] int _case);
}
}
