/*
 * Imported COM proxy for a generic geometric object that declares one member, Initialize: an
 * extern call with no arguments that the runtime forwards to the native object, reached through
 * IRobotGeoObject.
 */
namespace KernelOM
{
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1788836A-4A42-4299-8330-907E255A6393")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGeoObjectClass : KernelOM.IRobotGeoObject, KernelOM.RobotGeoObject
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743809
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        public virtual extern void Initialize();
    }
}
