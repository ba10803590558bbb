/*
 * Declares a dual COM interface whose three members each take a case number and a mode number; one
 * returns a double and the other two a displacement data interface.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("676CB4EF-CCF3-4C33-8378-F6768C662536")]
public interface IRobotSpectralCoefficients
{
    [DispId(1610743808)]
    double SpectrCoef([In] int case_num, [In] int mode_num);

    [DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotDisplacementData PartCoef([In] int case_num, [In] int mode_num);

    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IRobotDisplacementData ModeCoef([In] int case_num, [In] int mode_num);
}
}
