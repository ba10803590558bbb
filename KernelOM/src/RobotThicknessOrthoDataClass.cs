/*
 * Wraps a COM object that holds one vector. SetVector takes three doubles, and GetVector returns
 * the components through three out parameters.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("C96CF38D-1DEA-4F96-BFCE-CDC256BB2E33"), ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class RobotThicknessOrthoDataClass : IRobotThicknessOrthoData, RobotThicknessOrthoData
    {
        [DispId(0x60010023)]
        public virtual extern void SetVector([In] double _x, [In] double _y, [In] double _z);
        [DispId(0x60010024)]
        public virtual extern void GetVector(out double _x, out double _y, out double _z);
    }
}
