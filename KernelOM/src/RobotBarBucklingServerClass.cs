/*
 * Declares a COM class found by its GUID whose two extern queries go to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("16CE45FA-6636-41A8-AD7D-16E04B5F6EAD")]
    [ComImport]
    public class RobotBarBucklingServerClass : IRobotBarBucklingServer, RobotBarBucklingServer {
        /// <summary>
        /// Returns a double for one case and mode pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743808)]
        public virtual extern double CriticalCoef([In] int case_num, [In] int mode_num);

        /// <summary>
        /// Takes the bar number, case number and mode number, and returns the data as an interface
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        public virtual extern RobotBarBucklingData EigenValue([In] int bar_num, [In] int case_num, [In] int mode_num);
    }
}
