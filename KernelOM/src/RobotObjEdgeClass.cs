/*
 * Wraps a COM edge object. Its extern label methods are keyed by IRobotLabelType. Three divide
 * methods take, in turn, an int count, a double with a _relative flag, or a double with an
 * IRobotGeoCoordinateAxis. Each divide method ends with an optional flag that defaults to false.
 */
using System;
using System.Runtime.InteropServices;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("5B7AA293-6F9F-42A7-A610-1D8A6691B8B3")]
    public class RobotObjEdgeClass : IRobotObjEdge, RobotObjEdge
    {
        [DispId(0x60020001)]
        public virtual extern int HasLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020002)]
        public virtual extern void SetLabel([In] IRobotLabelType lab_type, [MarshalAs(UnmanagedType.BStr), In] string lab_name);
        /// <summary>
        /// GetLabel returns the whole label as an interface pointer, whereas GetLabelName below
        /// returns just its name as a BSTR.
        /// </summary>
        [DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotLabel GetLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetLabelName([In] IRobotLabelType lab_type);
        [DispId(0x60020005)]
        public virtual extern void RemoveLabel([In] IRobotLabelType lab_type);
        [DispId(0x60020006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IRobotCollection GetLabels();
        /// <summary>
        /// Optional together with DefaultParameterValue lets C# callers leave out the flag, which
        /// is then sent over COM as false.
        /// </summary>
        [DispId(0x60020007)]
        public virtual extern void DivideN([In] int _n, [In, Optional, DefaultParameterValue(false)] bool _only_gen_nodes);
        /// <summary>
        /// Both trailing flags default to false when omitted; _x is passed as given, and the COM
        /// object decides how _relative affects it.
        /// </summary>
        [DispId(0x60020008)]
        public virtual extern void Divide([In] double _x, [Optional, In, DefaultParameterValue(false)] bool _relative, [Optional, In, DefaultParameterValue(false)] bool _only_gen_node);
        /// <summary>
        /// _val is paired with an axis choice; as with the other divide methods, leaving out the
        /// last flag sends false.
        /// </summary>
        [DispId(0x60020009)]
        public virtual extern void DivideByPlane([In] double _val, [In] IRobotGeoCoordinateAxis _axis, [In, Optional, DefaultParameterValue(false)] bool _only_gen_node);
    }
}
