/*
 * Describes one reinforcing bar as a COM interface: its steel type, weight, placement point and
 * three direction vectors, span and group numbers, bar type and subtype, an editor object, and
 * calls to reorient, reshape or copy it. Placement and directions are read-only, so the bar's
 * orientation can be changed through this interface only by SetDirections. Bars are reached from
 * IRConcrReinforcingBars by index, by enumeration or through Add.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("AB856B4D-1671-428A-8A5C-1BD70D786A58"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrReinforcingBar
    {
        [DispId(0x60020000)]
        IRConcrSteelType SteelType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [param: In] set; }
        [DispId(0x60020002)]
        double Weight { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        /// <summary>
        /// Position and the three direction getters have no setters; each returns its point as an
        /// interface reference.
        /// </summary>
        [DispId(0x60020003)]
        RobotGeoPoint3D Position { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020004)]
        RobotGeoPoint3D DirectionX { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020005)]
        RobotGeoPoint3D DirectionY { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020006)]
        RobotGeoPoint3D DirectionZ { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Span is a 16-bit short, so only values from -32768 to 32767 can be passed, while
        /// GroupNumber below is a full int.
        /// </summary>
        [DispId(0x60020007)]
        short Span { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)] [param: In] set; }

        [DispId(0x60020009)]
        IRConcrBarType Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020009)] get; }
        [DispId(0x6002000a)]
        IRConcrBarSubtype SubType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)] get; }
        [DispId(0x6002000b)]
        int GroupNumber { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000b)] [param: In] set; }
        [DispId(0x6002000d)]
        int ROBarEditorId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)] get; }
        /// <summary>
        /// Takes two vectors as six separate doubles: X first (_Xx, _Xy, _Xz), then Y (_Yx, _Yy,
        /// _Yz). No Z components are passed, so DirectionZ can only come from the COM side.
        /// Example: SetDirections(1, 0, 0, 0, 1, 0) sends X = (1,0,0) and Y = (0,1,0).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000e)]
        bool SetDirections([In] double _Xx, [In] double _Xy, [In] double _Xz, [In] double _Yx, [In] double _Yy, [In] double _Yz);
        /// <summary>
        /// The editor comes back as a bare IDispatch object with no declared interface, so callers
        /// reach its members by late binding, for example through dynamic. _readOnly is passed
        /// straight to the COM side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000f)]
        object GetROBarEditor([In] bool _readOnly);
        /// <summary>
        /// Takes an editor back in the same IDispatch form that GetROBarEditor returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020010)]
        void SetROBarEditor([In, MarshalAs(UnmanagedType.IDispatch)] object _editor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020011)]
        bool SetBarShape();
        /// <summary>
        /// The three offsets and _number go across as given. The result is a bool rather than a
        /// bar, so this call hands back no reference to any copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020012)]
        bool CreateCopy([In] double _offX, [In] double _offY, [In] double _offZ, [In] int _number);
        [DispId(0x60020013)]
        bool IsParametric { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020013)] [param: In] set; }
    }
}
