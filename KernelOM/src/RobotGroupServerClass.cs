/*
 * Keeps groups per object type in a native COM object. Every member takes an IRobotObjectType
 * first, so counts, indices and names are kept apart for each type. GetCount gives how many groups
 * a type has; Get and Delete address one group by int index, Find looks one up by name, and Create
 * adds a group and returns an int. Create's _sel_list and _color are C# defaults, so a call with
 * only a type and a name sends those default values to the native method.
 */
namespace KernelOM
{
    /// <summary>
    /// The index passed to Get and Delete is scoped to the object type, so the same int can name
    /// different groups for two types. Loops over Get should therefore bound the index with
    /// GetCount for the same type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("07EF9859-4AB4-4414-BD2E-B2E1E68F1419")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGroupServerClass : KernelOM.IRobotGroupServer, KernelOM.RobotGroupServer
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743808
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        public virtual extern int GetCount([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotObjectType _obj_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.RobotGroup Get([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotObjectType _obj_type, [System.Runtime.InteropServices.InAttribute()] int _idx);
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int Find([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotObjectType _obj_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _grp_name);
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void Delete([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotObjectType _obj_type, [System.Runtime.InteropServices.InAttribute()] int _idx);
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern int Create([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotObjectType _obj_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string _sel_list = "", [System.Runtime.InteropServices.InAttribute()] int _color = 0);
    }
}
