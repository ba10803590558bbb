/*
 * Builds a geometric polyline on a native COM object from RobotGeoSegment values, in the same way
 * as the contour class. Initialize and Clear take no arguments, and each Add passes one segment as
 * a COM interface pointer, so the polyline can be rebuilt piece by piece. All three calls are
 * extern and run only in native code.
 */
namespace KernelOM
{
    /// <summary>
    /// Reached through IRobotGeoPolyline or RobotGeoPolyline, since ClassInterfaceType.None leaves
    /// no class interface for this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("FBA96739-4DAC-482A-BA1E-488D8E2DB5BD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoPolylineClass : KernelOM.IRobotGeoPolyline, KernelOM.RobotGeoPolyline
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Initialize();
        
        /// <remarks>
        /// Dispatch member with ID 1610809345
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        public virtual extern void Clear();
        
        /// <remarks>
        /// Dispatch member with ID 1610809346
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RobotGeoSegment segment);
    }
}
