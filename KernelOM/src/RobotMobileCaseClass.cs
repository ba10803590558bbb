/*
 * Wraps a native mobile load case through extern COM calls. It can search by flag, read or replace
 * the route as a route interface pointer, and set an extended nature from an int.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("C3367C90-4665-4DDD-A077-61F174EDFA62")]
    public class RobotMobileCaseClass : IRobotMobileCase, RobotMobileCase
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003)]
        public virtual extern int FindByFlag([In] IRobotMobileCaseFlag _mc_flag);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotMobileCaseRoute GetRoute();
        /// <summary>
        /// The route is passed as an interface pointer, so a route obtained from GetRoute and then
        /// edited can be handed back here.
        /// </summary>
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetRoute([In, MarshalAs(UnmanagedType.Interface)] RobotMobileCaseRoute _route);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        public virtual extern void SetNatureExt([In] int _rgl_action);
    }
}
