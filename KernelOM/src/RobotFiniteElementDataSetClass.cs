/*
 * Gives indexed access to finite element data grouped by object, backed by a creatable COM object.
 * GetElem and GetElemForObject do not return new objects: they write into a RobotFiniteElementData
 * that the caller passes in and return an int. Objects are addressed by a position index, and
 * GetObjectNumber maps that index to the object's number. GetElemCountForObject gives the element
 * count for an object, which bounds the inner index passed to GetElemForObject. For an object
 * index i with a count of n, a caller makes n calls to GetElemForObject(i, j, data), one for each
 * element position j. The whole set can be saved to and restored from a stream through
 * IRobotSerializable.
 */
namespace KernelOM
{
    /// <summary>
    /// FCanCreate makes this coclass creatable with new, which is also how a caller gets an empty
    /// instance to pass to Read.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C3F863ED-07C5-4D4D-9D26-106662B65C87")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class RobotFiniteElementDataSetClass : KernelOM.IRobotFiniteElementDataSet, KernelOM.RobotFiniteElementDataSet, KernelOM.IRobotSerializable
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern int GetElem([System.Runtime.InteropServices.InAttribute()] int _elem_idx, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotFiniteElementData _elem_data);
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern int GetObjectNumber([System.Runtime.InteropServices.InAttribute()] int _obj_idx);
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern int GetElemCountForObject([System.Runtime.InteropServices.InAttribute()] int _obj_idx);
        
        /// <remarks>
        /// Dispatch member with ID 1610743813
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern int GetElemForObject([System.Runtime.InteropServices.InAttribute()] int _obj_idx, [System.Runtime.InteropServices.InAttribute()] int _elem_idx, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotFiniteElementData _ret_data);
        
        /// <summary>
        /// Write serializes the whole set to a stream given as IUnknown. Like Read, it has no
        /// DispId because it belongs to IRobotSerializable and not to the dispatch interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Write([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _dest_stream);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Read([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object _source_stream);
    }
}
