/*
 * Declares a dual COM interface with two setters, each taking a double and an optional bool that
 * defaults to true when the caller omits it.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("D6ED98A7-F8CA-4A0D-8E9D-279788BEB0B1"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IRobotStorey
{
    [DispId(1610743822)]
    void SetTopLevel([In] double _top_level, [In, Optional, DefaultParameterValue(true)] bool _affect_geometry);

    [DispId(1610743823)]
    void SetHeight([In] double _height, [In, Optional, DefaultParameterValue(true)] bool _affect_geometry);
}
}
