/*
 * Holds a 3D point in a native COM object. Set passes x, y and z in as doubles, and Get returns
 * all three through out doubles that the marshaler fills from the native call. This point type is
 * what RobotGeoSegmentArc.Set takes for its two ends and what RobotGeoPoint3DCollection holds.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("372372C9-FA0F-4FCA-9CD4-B602AC024925")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoPoint3DClass : KernelOM.IRobotGeoPoint3D, KernelOM.RobotGeoPoint3D
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743814
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void Get(out double _x, out double _y, out double _z);
        
        /// <remarks>
        /// Dispatch member with ID 1610743815
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void Set([System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y, [System.Runtime.InteropServices.InAttribute()] double _z);
    }
}
