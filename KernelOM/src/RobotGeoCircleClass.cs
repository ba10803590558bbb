/*
 * Imported COM proxy for a geometric circle that declares one member, Initialize: an extern call
 * with no arguments that the runtime forwards to the native object, reached through
 * IRobotGeoCircle.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CC6DB4BF-9405-4ECD-BF3B-CEAEBB9AD8CB")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoCircleClass : KernelOM.IRobotGeoCircle, KernelOM.RobotGeoCircle
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Initialize();
    }
}
