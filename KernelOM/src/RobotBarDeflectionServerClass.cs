/*
 * Declares a COM class found by its GUID with eight deflection queries, each an extern call passed
 * on to the COM object. Every query takes a bar number and a case number and returns a
 * RobotBarDeflectionData interface reference. The variants differ only in their extra arguments: a
 * position, a mode number, a mode combination type or a case component.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("AB8924B3-890D-4A9F-9F4E-E154060CA3C3")]
    public class RobotBarDeflectionServerClass : IRobotBarDeflectionServer, RobotBarDeflectionServer {
        /// <summary>
        /// Value reads at position pos, while MaxValue below takes no position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743808)]
        public virtual extern RobotBarDeflectionData Value([In] int bar_num, [In] int case_num, [In] double pos);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743809)]
        public virtual extern RobotBarDeflectionData MaxValue([In] int bar_num, [In] int case_num);

        /// <summary>
        /// Dyn variants add mode_num between the case and the position; DynMaxValue has the same
        /// arguments without pos.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610743810)]
        public virtual extern RobotBarDeflectionData DynValue([In] int bar_num, [In] int case_num, [In] int mode_num, [In] double pos);

        /// <summary>
        /// Comb variants take an IRobotModeCombinationType in place of a mode number, placed last
        /// after pos; DynCombMaxValue drops pos.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotBarDeflectionData DynCombValue([In] int bar_num, [In] int case_num, [In] double pos, [In] IRobotModeCombinationType cmb);

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynMaxValue([In] int bar_num, [In] int case_num, [In] int mode_num);

        [DispId(1610743813)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData DynCombMaxValue([In] int bar_num, [In] int case_num, [In] IRobotModeCombinationType cmb);

        /// <summary>
        /// Ex variants insert case_cmpnt after case_num; ValueEx keeps pos at the end, and
        /// MaxValueEx omits it.
        /// </summary>
        [DispId(1610743814)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData ValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt, [In] double pos);

        [DispId(1610743815)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern RobotBarDeflectionData MaxValueEx([In] int bar_num, [In] int case_num, [In] int case_cmpnt);
    }
}
