/*
 * Returns one native mobile-case component, chosen by an int index, as an interface pointer
 * through a single extern COM call.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4FDCF50A-5440-4F8A-B2B3-66F21AEE04AE"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RobotMobileCaseComponentMngrClass : IRobotMobileCaseComponentMngr, RobotMobileCaseComponentMngr
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020001)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotMobileCaseComponent Get([In] int _cmpnt_idx);
    }
}
