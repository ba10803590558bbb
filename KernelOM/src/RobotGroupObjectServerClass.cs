/*
 * Handles group objects, each identified by an int, through a native COM object. GroupSelected and
 * GroupGiven return such an int; GroupGiven builds the group from the three selection strings
 * _object_sel, _fe_sel and _node_sel, with _auto_include defaulting to true. FindFirst and
 * FindNext walk the group objects: FindNext takes the int from the previous call, so a loop starts
 * with FindFirst and feeds each result back in. GetContents returns the three selection strings
 * through out BSTR parameters, and Explode acts on one group object number.
 */
namespace KernelOM
{
    /// <summary>
    /// GroupGiven and GetContents list the three strings in the same order, so strings read by
    /// GetContents can be passed back to GroupGiven in that order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("81AF59B1-62E0-48B1-9EAC-A0CFA3B18779")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGroupObjectServerClass : KernelOM.IRobotGroupObjectServer, KernelOM.RobotGroupObjectServer
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743808
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern int GroupSelected();
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int GroupGiven([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _object_sel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _fe_sel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _node_sel, [System.Runtime.InteropServices.InAttribute()] bool _auto_include = true);
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int FindFirst();
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern int FindNext([System.Runtime.InteropServices.InAttribute()] int _prev_group_obj);
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Explode([System.Runtime.InteropServices.InAttribute()] int _group_obj);
        
        /// <remarks>
        /// Dispatch member with ID 1610743813
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void GetContents([System.Runtime.InteropServices.InAttribute()] int _group_obj, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _object_sel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _fe_sel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _node_sel);
    }
}
