/*
 * Declares a dual COM interface whose methods return COM objects: Generate and Generate3D return
 * number collections, and GenerateStruct3D builds a 3D structure object from a parameter object.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("7728E921-28CD-4848-909A-F451B8E0E50F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRobotSnowWindEngine
{
    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotNumbersCollection Generate();

    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSWStruct3D GenerateStruct3D([In, MarshalAs(UnmanagedType.Interface)] RobotSWStruct3DGenParams _gen_params);

    /// <summary>
    /// Takes the same structure type that GenerateStruct3D returns, so its result can be passed
    /// straight in here.
    /// </summary>
    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotNumbersCollection Generate3D([In, MarshalAs(UnmanagedType.Interface)] RobotSWStruct3D _struct_3d);

    [DispId(1610743813)]
    int ShowParamsDlg();
}
}
