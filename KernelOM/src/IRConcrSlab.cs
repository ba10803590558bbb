/*
 * Represents one concrete slab as a COM interface and acts as the hub for its parts:
 * reinforcement, steel, concrete, geometry, calculation options and pattern options each come back
 * as their own interface. It also writes a calculation note, saves, builds from a selection text,
 * activates, and starts a wizard that returns IRConcrSlabWizard. Name and UniqueId are read-only.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("9D2D25AC-5B7E-4DDC-B8E9-233EEBF354FC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface IRConcrSlab
    {
        /// <summary>
        /// Every part getter returns an interface reference and the slab has no setters for these
        /// parts, so a setting such as Cover is changed on the returned object, for example
        /// slab.CalculationOptions.Cover = x.
        /// </summary>
        [DispId(0x60020000)]
        IRConcrReinforcement Reinforcement { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; }
        [DispId(0x60020001)]
        IRConcrSteel Steel { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
        [DispId(0x60020002)]
        IRConcrConcrete Concrete { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        [DispId(0x60020003)]
        IRConcrSlabGeometry Geometry { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)] get; }
        [DispId(0x60020004)]
        IRConcrSlabCalculationOptions CalculationOptions { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)] get; }
        [DispId(0x60020005)]
        IRConcrSlabPatternOptions PatternOptions { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020005)] get; }
        [DispId(0x60020006)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020006)] get; }
        [DispId(0x60020007)]
        int UniqueId { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020007)] get; }

        /// <summary>
        /// _fileName here and _selText below cross COM as BSTR strings, and each call reports back
        /// only a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020008)]
        bool CreateCalculationNoteRtf([In, MarshalAs(UnmanagedType.BStr)] string _fileName);
        [DispId(0x60020009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000a)]
        bool CreateFromObjects([In, MarshalAs(UnmanagedType.BStr)] string _selText);
        [DispId(0x6002000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();
        /// <summary>
        /// The wizard is a separate object: its thickness, nodes, supports and Finish are called on
        /// the returned reference, not on the slab.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRConcrSlabWizard StartWizard();

        /// <summary>
        /// IsSelected is the only property here with a setter. Its getter and setter share dispatch
        /// ID 0x6002000d, which IDispatch tells apart by call kind, property get or property put.
        /// </summary>
        [DispId(0x6002000d)]
        bool IsSelected { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000d)] [param: In] set; }
    }
}
