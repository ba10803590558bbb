/*
 * Carries the data of one finite element in a creatable COM object. GetNode takes a node index,
 * fills three out doubles with that node's x, y and z, and returns an int from the native side.
 * Write and Read, declared by IRobotSerializable, move the object's state to and from a stream
 * passed as a raw IUnknown.
 */
namespace KernelOM
{
    /// <summary>
    /// TypeLibTypeFlags.FCanCreate marks the coclass as creatable with new, which gives callers an
    /// empty instance they can pass to the data set's GetElem or GetElemForObject to be filled.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FD133947-3284-4A09-AFDE-57053DC7E1A2")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class RobotFiniteElementDataClass : KernelOM.IRobotFiniteElementData, KernelOM.RobotFiniteElementData, KernelOM.IRobotSerializable
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int GetNode([System.Runtime.InteropServices.InAttribute()] int _node_idx, out double _ret_x, out double _ret_y, out double _ret_z);
        
        /// <summary>
        /// Write and Read have no DispId because they come from IRobotSerializable rather than the
        /// dispatch interface, and the stream is marshaled as an untyped IUnknown pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Write([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Read([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
