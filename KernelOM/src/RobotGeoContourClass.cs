/*
 * Builds a geometric contour on a native COM object from RobotGeoSegment values. Initialize and
 * Clear take no arguments, and each Add call passes one segment as a COM interface pointer, so a
 * caller can rebuild the contour segment by segment after a Clear. All three calls are extern and
 * run only in native code.
 */
namespace KernelOM
{
    /// <summary>
    /// The methods carry DispIds from two ranges, so Clear and Add sit beside Initialize in the
    /// dispatch table; callers reach all three through IRobotGeoContour or RobotGeoContour.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("0431B436-2FEE-4546-94B9-7154E96F77DE")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoContourClass : KernelOM.IRobotGeoContour, KernelOM.RobotGeoContour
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
