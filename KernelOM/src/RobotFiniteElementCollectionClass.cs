/*
 * Imported COM collection of finite elements whose Get takes an int index and returns the item as
 * a late-bound IDispatch object. Callers must cast that object to the element interface they
 * expect before using it.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AE58F6D7-0542-4FF2-9F60-DDC7F986B385")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotFiniteElementCollectionClass : KernelOM.IRobotCollection, KernelOM.RobotFiniteElementCollection
    {
        
        /// <remarks>
        /// Dispatch member with ID 2
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object Get([System.Runtime.InteropServices.InAttribute()] int idx);
    }
}
