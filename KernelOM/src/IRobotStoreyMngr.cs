/*
 * Declares a dual COM interface that finds storeys by integer index or by name, deletes one or
 * all, and creates them through four members that each return an int.
 */
namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

[ComImport, Guid("D4F42CD8-1175-4A85-B522-AD7D615C799B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
public interface IRobotStoreyMngr
{
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotStorey Get([In] int _idx);

    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Find([In, MarshalAs(UnmanagedType.BStr)] string _story_name);

    [DispId(1610743813)]
    void Delete([In] int _idx);

    [DispId(1610743814)]
    void DeleteAll();

    /// <summary>
    /// Hidden from type library browsers, like Create; adds an optional objects string defaulting
    /// to empty and an optional color defaulting to -1.
    /// </summary>
    [DispId(1610743815)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.I4)]
    int CreateEx([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _bottom_level, [In] double _height, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string _objects, [In, Optional, DefaultParameterValue(-1)] int _color);

    [DispId(1610743816)]
    [return: MarshalAs(UnmanagedType.I4)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    int Create([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _bottom_level, [In] double _height);

    /// <summary>
    /// Takes a top level in place of Create's bottom level and height; Create2Ex adds the same
    /// optional objects and color arguments as CreateEx.
    /// </summary>
    [DispId(1610743821)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Create2([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _top_level);

    [DispId(1610743822)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Create2Ex([In, MarshalAs(UnmanagedType.BStr)] string _name, [In] double _top_level, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string _objects, [In, Optional, DefaultParameterValue(-1)] int _color);
}
}
