/*
 * Imported COM collection of 3D points whose Get takes an int index and returns the item as a
 * late-bound IDispatch object. Callers cast that object to RobotGeoPoint3D or IRobotGeoPoint3D
 * before reading its coordinates.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A35E56BA-BEB1-4F44-B4B9-CD1685920779")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoPoint3DCollectionClass : KernelOM.IRobotCollection, KernelOM.RobotGeoPoint3DCollection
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
