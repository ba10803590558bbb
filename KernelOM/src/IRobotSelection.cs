namespace KernelOM
{
using System;
using System.Runtime.InteropServices;

/// <summary>
/// COM dual interface; the DispId values are the dispatch contract, so changing or reordering them
/// breaks late-bound callers.
/// </summary>
[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("1A1B4565-4496-43B6-AEE7-480C9A6D1DA0")]
public interface IRobotSelection
{
    /// <summary>
    ///  This function creates selection from text.
    ///  Text can be list like "12,45,87-90" or a query.
    ///  </summary>
    [DispId(1610743809)]
    void FromText([In, MarshalAs(UnmanagedType.BStr)] string sel_text);

    /// <summary>
    ///  This function gets selection text. It's complementary function FromText.
    ///  </summary>
    [DispId(1610743810)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ToText();

    /// <summary>
    ///  This function clears list entities which are included in selection.
    ///  </summary>
    [DispId(1610743811)]
    void Clear();

    /// <summary>
    ///  This function adds items from in param 'sel' to selected items.
    ///  </summary>
    [DispId(1610743812)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);

    /// <summary>
    ///  This function exclude items from in param 'sel' from selected items.
    ///  </summary>
    [DispId(1610743813)]
    void Exclude([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);

    /// <summary>
    ///  This function set intersection of itself and items from in param 'sel'.
    ///  </summary>
    [DispId(1610743814)]
    void And([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);

    /// <summary>
    /// Adds a single object number to the selection; the DispId numbering skips one value before
    /// this member.
    /// </summary>
    [DispId(1610743816)]
    void AddOne([In] int _obj_num);

    /// <summary>
    ///  This function exclude item from in param '_obj_num' from selected items.
    ///  </summary>
    [DispId(1610743817)]
    void ExcludeOne([In] int _obj_num);

    /// <summary>
    ///  This function checks if obj_num is selected
    ///  </summary>
    [DispId(1610743818)]
    [return: MarshalAs(UnmanagedType.VariantBool)]
    bool Contains([In] int _obj_num);

    /// <summary>
    ///  Returns _idx-th number from selection.
    ///  </summary>
    [DispId(1610743819)]
    int Get([In] int _idx);

    /// <summary>
    /// Adds the items described by a list or query text to the current selection, complementing
    /// ExcludeText.
    /// </summary>
    [DispId(1610743820)]
    void AddText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);

    /// <summary>
    ///  This function sets difference of itself and selection text.
    ///  </summary>
    [DispId(1610743821)]
    void ExcludeText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);

    /// <summary>
    /// Keeps only items that are both selected and described by the text, the text form of And.
    /// </summary>
    [DispId(1610743822)]
    void AndText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);
}

/// <summary>
/// Values are not in declaration order, so code must use the names and never assume a sequence.
/// </summary>
public enum IRobotSelectionType
{
    I_ST_NODE = 0,
    I_ST_BAR = 1,
    I_ST_PANEL = 4,
    I_ST_FINITE_ELEMENT = 5,
    I_ST_GEOMETRY = 6,
    I_ST_FAMILY = 3,
    /// <summary>
    /// The case value is 2 even though it is listed last.
    /// </summary>
    I_ST_CASE = 2
}
}
