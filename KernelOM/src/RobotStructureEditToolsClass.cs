/*
 * Exposes a COM object that edits structure geometry by dividing or copying one bar or node by
 * number, and by moving, rotating, scaling or mirroring the current selection. The class has no
 * fields or method bodies. Each extern member forwards to the COM object created from the class
 * GUID, and its DispId is its late-bound identity.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("7FCC1200-7BD5-44A7-9D87-FE94D8102F50"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotStructureEditToolsClass : IRobotStructureEditTools, RobotStructureEditTools
    {
        /// <summary>
        /// Returns a numbers array from the COM side. The _relative flag is passed through
        /// unchanged, and the COM object decides how it affects the reading of _div_points.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010000)]
        public virtual extern IRobotNumbersArray DivideBar([In] int _bar_number, [In, MarshalAs(UnmanagedType.Interface)] RobotValuesArray _div_points, [In] bool _relative);
        /// <summary>
        /// _repetitions defaults to 1 here, and C# bakes that default into each call site.
        /// TranslateNode below has no default, so callers must always pass it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60010001)]
        public virtual extern IRobotNumbersArray TranslateBar([In] int _bar_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [In] int _repetitions = 1);
        [DispId(0x60010002)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotNumbersArray TranslateNode([In] int _node_number, [In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _trans_option, [In] int _repetitions);

        [DispId(0x60010003)]
        public virtual extern void SelTranslate([In] double _dx, [In] double _dy, [In] double _dz, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        [DispId(0x60010004)]
        public virtual extern void SelRotate([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _angle, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        [DispId(0x60010005)]
        public virtual extern void SelScale([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _factor, [In] IRobotTranslateOptions _options, [In] int _repetitions);
        [DispId(0x60010006)]
        public virtual extern void SelMirror([In] double _p0x, [In] double _p0y, [In] double _p0z, [In] double _p1x, [In] double _p1y, [In] double _p1z, [In] double _p2x, [In] double _p2y, [In] double _p2z, [In] IRobotTranslateOptions _options, [In] int _repetitions);
    }
}
