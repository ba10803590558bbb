namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Factory for selection objects; each call returns a COM interface that the caller releases.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("86336A66-C389-49FF-9F0E-03CFF69D0756")]
public interface IRobotSelectionFactory
{
    /// <summary>
    ///  This function creates empty selection
    ///  </summary>
    [DispId(1610743808)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection Create([In] IRobotObjectType object_type);

    /// <summary>
    ///  This function creates multiple object selection for bars and nodes
    ///  </summary>
    [DispId(1610743809)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotMultiSelection CreateMulti();

    /// <summary>
    /// Returns a selection for the given object type, as distinct from Create, which always starts
    /// empty.
    /// </summary>
    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection Get([In] IRobotObjectType obj_type);

    /// <summary>
    /// Creates a selection for the given object type through a separate call from Create and Get.
    /// </summary>
    [DispId(1610743811)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection CreateFull([In] IRobotObjectType obj_type);

    /// <summary>
    /// Builds a selection from a predefined selection value rather than from an object type.
    /// </summary>
    [DispId(1610743812)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection CreatePredefined([In] IRobotPredefinedSelection predefined_sel);

    /// <summary>
    /// This method creates objects selection that has the specified label
    /// </summary>
    [DispId(1610743813)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection CreateByLabel([In] IRobotObjectType _obj_type, [In] IRobotLabelType _label_type, [In, MarshalAs(UnmanagedType.BStr)] string _label_name);

    /// <summary>
    /// This method creates objects selection that is on the specified storey
    /// </summary>
    [DispId(1610743814)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotSelection CreateByStorey([In] IRobotObjectType _obj_type, [In, MarshalAs(UnmanagedType.BStr)] string _storey);

    /// <summary>
    /// This function create modified selection for edges
    ///  </summary>
    [DispId(1610743815)]
    [return: MarshalAs(UnmanagedType.Interface)]
    RobotObjEdgeSelection CreateEdgeSelection();
}
}
