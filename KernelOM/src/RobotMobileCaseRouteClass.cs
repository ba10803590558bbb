/*
 * Reads and writes per-segment factor objects of a native mobile-case route through extern COM
 * calls, with each segment chosen by an int. The factors travel as interface pointers both ways.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("B0F672E9-5595-4237-B2D6-4ECDB13D32C6"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class RobotMobileCaseRouteClass : IRobotMobileCaseRoute, RobotMobileCaseRoute
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002000b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotMobileCaseSegmentFactors GetFactors([In] int segment);
        /// <summary>
        /// The segment index is not checked on the managed side before the call.
        /// </summary>
        [DispId(0x6002000c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFactors([In] int segment, [In, MarshalAs(UnmanagedType.Interface)] RobotMobileCaseSegmentFactors _factors);
    }
}
