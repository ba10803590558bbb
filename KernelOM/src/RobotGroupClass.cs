/*
 * Represents one group held by a native COM object. CreateSelection and CreateCollection return
 * the group's content as a RobotSelection or as an IRobotCollection, for use with the calls that
 * take those types. Read and Store take no arguments and return nothing, so their effect is on
 * state kept by the native object and the model behind it.
 */
namespace KernelOM
{
    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the four
    /// members through IRobotGroup or RobotGroup. RobotGroupServer.Get returns instances of this
    /// group type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3B39AE01-2414-4124-B138-65112174D259")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class RobotGroupClass : KernelOM.IRobotGroup, KernelOM.RobotGroup
    {
        
        /// <remarks>
        /// Dispatch member with ID 1610743816
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern RobotSelection CreateSelection();
        
        /// <remarks>
        /// Dispatch member with ID 1610743817
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KernelOM.IRobotCollection CreateCollection();
        
        /// <remarks>
        /// Dispatch member with ID 1610743818
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        public virtual extern void Read();
        
        /// <remarks>
        /// Dispatch member with ID 1610743819
        /// </remarks>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern void Store();
    }
}
