/*
 * Declares a COM class found by its GUID; its single method is passed on to that COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("098C2A6E-164D-4E5B-8AA6-1A19B73B76A6")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotAddInMngrClass : IRobotAddInMngr, RobotAddInMngr {
        /// <summary>
        /// Takes two int identifiers and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern int InstallCommand([In] int add_in_id, [In] int cmd_id);
    }
}
