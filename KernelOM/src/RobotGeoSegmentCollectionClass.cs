/*
 * Imported COM collection of geometric segments whose Get takes an int index and returns the item
 * as a late-bound IDispatch object, which callers cast to the segment interface they expect.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7CBE114A-4D67-428A-B27B-9B85802BAF3A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoSegmentCollectionClass : KernelOM.IRobotCollection, KernelOM.RobotGeoSegmentCollection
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
