/*
 * Declares a COM dual interface for a composite section built from component shapes. A shape is
 * first looked up by index. That shape is then the key for getting or setting its database and
 * section names, and for reading a numeric value selected by IRobotBarSectionDataValue.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("B5DB9A7B-3C17-4CC1-8A02-D8A35FECF4F5")]
    [ComImport]
    public interface IRobotBarSectionComplexData
    {
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IRobotBarSectionComponentShape GetShape([In] int _idx);

        /// <summary>
        /// Both names come back through out parameters, and the bool result is separate from them.
        /// </summary>
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Get([In] IRobotBarSectionComponentShape _shape, [Out][MarshalAs(UnmanagedType.BStr)] out string _database_name, [Out][MarshalAs(UnmanagedType.BStr)] out string _section_name);

        [DispId(1610743815)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Set([In] IRobotBarSectionComponentShape _shape, [In][MarshalAs(UnmanagedType.BStr)] string _database_name, [In][MarshalAs(UnmanagedType.BStr)] string _section_name);

        [DispId(1610743816)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        double GetValue([In] IRobotBarSectionComponentShape _shape, [In] IRobotBarSectionDataValue _val_id);
    }
}
