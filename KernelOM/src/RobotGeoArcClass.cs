/*
 * Imported COM proxy for a geometric arc that declares one member, Initialize: an extern call with
 * no arguments that the runtime forwards to the native object, reached through IRobotGeoArc.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("585B4AA9-31EB-4A8E-9C1B-4621FBF8F55A")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoArcClass : KernelOM.IRobotGeoArc, KernelOM.RobotGeoArc
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Initialize();
    }
}
