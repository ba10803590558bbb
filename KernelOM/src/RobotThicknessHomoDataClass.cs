/*
 * Wraps a COM object that holds three points, P1 to P3. Each point is set from three doubles and
 * read back through three out parameters, and the object also holds a reduction switch with a
 * coefficient.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("EC3CCF3B-7533-44DD-BD22-C7C6F1D398F4")]
    [ComImport]
    public class RobotThicknessHomoDataClass : IRobotThicknessHomoData, RobotThicknessHomoData
    {
        [DispId(0x6001000a)]
        public virtual extern void SetP1([In] double _x, [In] double _y, [In] double _z);
        [DispId(0x6001000b)]
        public virtual extern void GetP1(out double _x, out double _y, out double _z);
        [DispId(0x6001000c)]
        public virtual extern void SetP2([In] double _x, [In] double _y, [In] double _z);
        [DispId(0x6001000d)]
        public virtual extern void GetP2(out double _x, out double _y, out double _z);
        [DispId(0x6001000e)]
        public virtual extern void SetP3([In] double _x, [In] double _y, [In] double _z);
        [DispId(0x6001000f)]
        public virtual extern void GetP3(out double _x, out double _y, out double _z);
        /// <summary>
        /// The switch and the coefficient go in together. GetReduction returns the switch as its
        /// bool result and the coefficient through its out parameter.
        /// </summary>
        [DispId(0x60010010)]
        public virtual extern void SetReduction([In] bool _set, [In] double _Ig_cf);
        [DispId(0x60010011)]
        public virtual extern bool GetReduction(out double _Ig_cf);
    }
}
