/*
 * Declares a COM class found by its GUID, with one extern result query that the runtime passes on
 * to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3DA2BF79-5490-4067-A974-BB2F9FB46F57")]
    [ComImport]
    public class RobotAdvancedResultServerClass : IRobotAdvancedResultServer, RobotAdvancedResultServer {
        /// <summary>
        /// Takes an int node and an int case, and returns the result as an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743814)]
        public virtual extern RobotFootfallResults FootfallValue([In] int _node, [In] int _case);
    }
}
