/*
 * Manages the ordered list of node numbers of one finite element through a native COM object.
 * Entries are addressed by a node index that is separate from the node number stored there. Get
 * reads the number at an index, and Set writes one and returns a bool from the native side. For
 * example, Set(2, 15) asks to store node number 15 at index 2. SetAll and GetAll exchange the
 * whole list at once as an IRobotNumbersArray.
 */
namespace KernelOM
{
    /// <summary>
    /// With ClassInterfaceType.None, Get, Set, SetAll and GetAll are reached through
    /// IRobotFiniteElementNodes or RobotFiniteElementNodes, the two interfaces this class lists.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9B953773-C025-4D61-B360-3B03F5D989E9")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotFiniteElementNodesClass : KernelOM.IRobotFiniteElementNodes, KernelOM.RobotFiniteElementNodes
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int Get([System.Runtime.InteropServices.InAttribute()] int _node_idx);
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern bool Set([System.Runtime.InteropServices.InAttribute()] int _node_idx, [System.Runtime.InteropServices.InAttribute()] int _node_num);
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void SetAll([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.IRobotNumbersArray _nodes_array);
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotNumbersArray GetAll();
    }
}
