/*
 * Sets an arc segment from two RobotGeoPoint3D arguments, P1 and P2, each passed to Set as a COM
 * interface pointer. The arc's shape is built by the native object from those two points. The
 * segment can then be given to the Add method of a contour or polyline, which takes a
 * RobotGeoSegment.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1C043DDE-9B9F-4B3C-A9FC-57565834976F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoSegmentArcClass : KernelOM.IRobotGeoSegmentArc, KernelOM.RobotGeoSegmentArc
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610809348
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        public virtual extern void Set([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotGeoPoint3D P1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotGeoPoint3D P2);
    }
}
