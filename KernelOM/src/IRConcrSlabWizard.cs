/*
 * Collects a slab's thickness, outline nodes, openings with their nodes, and column and wall
 * supports through COM calls, with Finish returning a bool. The wizard is obtained from
 * IRConcrSlab.StartWizard.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("871515BB-E8CD-4EA6-83D8-CA0C0B4FD025"), ComImport]
    public interface IRConcrSlabWizard
    {
        [DispId(0x60020000)]
        double Thickness { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)]
        bool Finish();
        /// <summary>
        /// Each node call passes only x and y. AddOpening takes no arguments and AddOpeningNode
        /// names no opening, so no argument chooses which opening a node belongs to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        void AddSlabNode([In] double _x, [In] double _y);
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddOpening();
        [DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddOpeningNode([In] double _x, [In] double _y);
        /// <summary>
        /// AddColumnSupport takes one point plus _b, _h and _alpha, while AddWallSupport takes two
        /// points, a thickness, and an IRConcrSlabSupportType sent as its int value.
        /// </summary>
        [DispId(0x60020006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddColumnSupport([In] double _x, [In] double _y, [In] double _b, [In] double _h, [In] double _alpha);
        [DispId(0x60020007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddWallSupport([In] double _x1, [In] double _y1, [In] double _x2, [In] double _y2, [In] double _thickness, [In] IRConcrSlabSupportType _type);
    }
}
