/*
 * Declares a COM dual interface reading the start and end coordinates of a bar element.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("3C6D8819-3CCA-46CF-BCD7-394423CE12CA")]
    [ComImport]
    public interface IRobotBarElementData
    {
        /// <summary>
        /// The coordinates come back through the out parameters, and the int return value is
        /// separate from them.
        /// </summary>
        [DispId(1610743809)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetStartNode([Out] out double _x, [Out] out double _y, [Out] out double _z);

        [DispId(1610743810)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetEndNode([Out] out double _x, [Out] out double _y, [Out] out double _z);
    }
}
