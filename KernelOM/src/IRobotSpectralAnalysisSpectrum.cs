/*
 * Declares a dual COM interface whose members exchange spectra with files and combine inputs:
 * Average takes two spectrum objects and a damping value, and AddFromTimeHistory takes a points
 * collection, a t range, a point count and damping.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("FE393FE7-7537-4273-AF9A-1E852A76773D")]
public interface IRobotSpectralAnalysisSpectrum
{
    [DispId(1610743822)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string _file_path);

    /// <summary>
    /// Loading needs both a path and a spectrum name, while SaveToFile takes the path alone.
    /// </summary>
    [DispId(1610743823)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string _file_path, [In, MarshalAs(UnmanagedType.BStr)] string _spectrum_name);

    [DispId(1610743824)]
    void Average([In, MarshalAs(UnmanagedType.Interface)] RobotSpectralAnalysisSpectrum _spectrum_1, [In, MarshalAs(UnmanagedType.Interface)] RobotSpectralAnalysisSpectrum _spectrum_2, [In] double _damping);

    [DispId(1610743825)]
    void AddFromTimeHistory([In, MarshalAs(UnmanagedType.Interface)] RobotSpectralAnalysisPointsCollection _time_history, [In] double _t_min, [In] double _t_max, [In] int _points_count, [In] double _damping);
}
}
