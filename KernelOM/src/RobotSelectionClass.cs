/*
 * Wraps a COM object driven through three families of calls that all act on the same COM-side
 * state. Text forms take a BSTR string, object forms take another RobotSelection, and
 * single-number forms take an int object number. ToText and Get read values back as a string and
 * an int. Every member is an extern call forwarded by DispId, and no managed field holds any of
 * this state.
 */
namespace KernelOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("34843EA1-C626-4121-BCF3-DBF4C5F29E61")]
    public class RobotSelectionClass : RobotSelection, IRobotSelection
    {
        /// <summary>
        /// FromText takes a whole text string, while AddText, ExcludeText and AndText below take
        /// the same kind of text. ToText returns a BSTR of the same string type, so its result can
        /// be passed back into any of these.
        /// </summary>
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FromText([In, MarshalAs(UnmanagedType.BStr)] string sel_text);
        [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010002)]
        public virtual extern string ToText();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010003)]
        public virtual extern void Clear();
        /// <summary>
        /// The argument is typed as the RobotSelection interface, so any object implementing it,
        /// including another RobotSelectionClass, can be passed. It goes across as a COM interface
        /// pointer, and Exclude and And below take it the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010004)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Exclude([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010006)]
        public virtual extern void And([In, MarshalAs(UnmanagedType.Interface)] RobotSelection sel);
        /// <summary>
        /// Works on a single int object number rather than on text or another selection. ExcludeOne
        /// and Contains take the same kind of number.
        /// </summary>
        [DispId(0x60010008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddOne([In] int _obj_num);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60010009)]
        public virtual extern void ExcludeOne([In] int _obj_num);
        [DispId(0x6001000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Contains([In] int _obj_num);
        /// <summary>
        /// _idx is a position argument, distinct from the _obj_num taken by AddOne, ExcludeOne and
        /// Contains. The int result comes back from COM unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000b)]
        public virtual extern int Get([In] int _idx);
        /// <summary>
        /// Text counterparts of Add, Exclude and And, taking a BSTR string instead of a selection
        /// object.
        /// </summary>
        [DispId(0x6001000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6001000d)]
        public virtual extern void ExcludeText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);
        [DispId(0x6001000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AndText([In, MarshalAs(UnmanagedType.BStr)] string _sel_text);
    }
}
