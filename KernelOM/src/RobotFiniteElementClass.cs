/*
 * Exposes one finite element held by a native COM object so managed code can label it and query
 * it. Every method is an extern InternalCall stub with a DispId, so the runtime forwards each call
 * to the native object and none of them runs managed code. The label calls all take an
 * IRobotLabelType that picks which label is attached, tested, read or detached. Names cross as
 * BSTR strings, presence comes back as an int rather than a bool, and the full set of labels can
 * be fetched as one IRobotCollection. CalcArea returns a double that the native side computes.
 */
namespace KernelOM
{
    /// <summary>
    /// ComImport and the Guid bind this class to a COM class identifier, so creating it with new
    /// goes through COM activation for that identifier instead of building a managed object.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through IRobotFiniteElement or RobotFiniteElement. The extern members have no managed body,
    /// so changing the Guid or dropping ComImport breaks every call on the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("62265365-56B2-4438-B2F7-15851D3AF401")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotFiniteElementClass : KernelOM.IRobotFiniteElement, KernelOM.RobotFiniteElement
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void SetLabel([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lab_name);
        
        /// <remarks>
        /// Dispatch member with ID 1610743810
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern int HasLabel([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610743811
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void RemoveLabel([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLabelName([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610743813
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotLabel GetLabel([System.Runtime.InteropServices.InAttribute()] KernelOM.IRobotLabelType lab_type);
        
        /// <remarks>
        /// Dispatch member with ID 1610743814
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotCollection GetLabels();
        
        /// <remarks>
        /// Dispatch member with ID 1610809352
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        public virtual extern double CalcArea();
    }
}
