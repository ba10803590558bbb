/*
 * Holds a 2D point in a native COM object. Set passes x and y in as doubles, and Get hands them
 * back through two out doubles, which the marshaler copies from the native call into the caller's
 * variables. Both calls are reached through IRobotGeoPoint2D or RobotGeoPoint2D.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B16DD1C2-056F-4231-941F-8AA8BB510BB7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoPoint2DClass : KernelOM.IRobotGeoPoint2D, KernelOM.RobotGeoPoint2D
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743812
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern void Get(out double _x, out double _y);
        
        /// <remarks>
        /// Dispatch member with ID 1610743813
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        public virtual extern void Set([System.Runtime.InteropServices.InAttribute()] double _x, [System.Runtime.InteropServices.InAttribute()] double _y);
    }
}
