/*
 * Declares two COM calls: Calculate, which returns a bool, and GetCalculatedPanels, which returns
 * a selection object marshaled as an interface.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F22862AF-F82A-4A1F-89F5-443517F87B32"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrSlabRequiredReinfEngine
    {
        /// <summary>
        /// Dispatch IDs here start at 0x60020001, and they must stay as declared for late-bound
        /// calls to reach these methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)]
        bool Calculate();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        RobotSelection GetCalculatedPanels();
    }
}
