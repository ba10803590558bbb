/*
 * Declares a dual COM interface for a list of (x, y) double pairs: Add takes a pair without a
 * position, Set, Get and Remove address one by integer position, and a path string loads or saves
 * the list.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("3F664887-7A0C-4382-A137-A4B5B9B9F8B0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRobotSpectralAnalysisPointsCollection
{
    [DispId(1610743809)]
    void Add([In] double _x, [In] double _y);

    [DispId(1610743810)]
    void Set([In] int _pos, [In] double _x, [In] double _y);

    /// <summary>
    /// Both coordinates come back through out parameters rather than as a return value.
    /// </summary>
    [DispId(1610743811)]
    void Get([In] int _pos, out double _x, out double _y);

    [DispId(1610743812)]
    void Remove([In] int _pos);

    [DispId(1610743813)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string _file_path);

    [DispId(1610743814)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string _file_path);

    [DispId(1610743815)]
    void Clear();
}
}
